/*
 * Static data-access helpers for stock items and their code lists. Each method opens its own
 * MelvinixDataContext, runs one query or command, and disposes the context. The methods share no
 * state except the database. Most reads catch exceptions and return a default of 0, an empty list
 * or false. CheckCodes links the helpers: it normalises an item's group, type and category,
 * inserts codes that are missing, and adds group-type and type-brand link rows only when a type or
 * category has just been inserted. The warehouse-move commands store the new warehouse name with
 * one trailing space. Lookups that trim still match that value, but exact comparisons do not.
 */
namespace EldaRia
{using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Linq;
	using System.Linq.Expressions;




	public static partial class InventoryDLLINQ
	{

		
		/// <summary>
		/// Builds one ItemWarehouses entry for each InventoryWarehouse row of the part, with Use
		/// set to false. The list is created before the try block, so any failure in the query or
		/// the projection returns an empty list instead of throwing.
		/// </summary>
		public static List<ItemWarehouses> GetListItemWarehouses(string ItemCode)
		{
			List<ItemWarehouses> ItemWarehousesList = new List<ItemWarehouses>();
			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{

					return ItemWarehousesList = (from ItemWHS in Ctx.InventoryWarehouses
											where ItemWHS.PartNumber == ItemCode
											select new ItemWarehouses()
											{
												ItemCode = ItemWHS.PartNumber,
												Warehouse = ItemWHS.WareHouse,
												OHQty = (double)ItemWHS.OnHandQty,
												Use = false

											}).ToList();
				}
			}
			catch (Exception)
			{
				return ItemWarehousesList;

			}

		}

		/// <summary>
		/// With ThisWH true, sums the on-hand quantity at the given warehouse; with false, sums it
		/// over every other warehouse. Names are compared ignoring case and surrounding spaces.
		/// Example: rows " MAIN"=5, "main"=3 and "BACK"=2 with Warehouse "Main" give 8 when ThisWH
		/// is true and 2 when it is false.
		/// </summary>
		public static double GetOHQtyWarehouse(string ItemCode, string Warehouse, bool ThisWH)
		{
			double Qty = 0;

			try
			{
				// Building the filter as an expression tree lets LINQ to SQL translate the trim
				// and upper-case calls into the SQL query, so they run in the database.
				var predicate = PredicateBuilder.True<InventoryWarehouse>(); // create a new expression that will act as a simple true predicate

				if (ThisWH)
				{
					predicate = predicate.And(I => I.WareHouse.ToUpper().Trim() == Warehouse.ToUpper().Trim());
				}
				else
				{
					predicate = predicate.And(I => I.WareHouse.ToUpper().Trim() != Warehouse.ToUpper().Trim());

				}

				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{

					// The part-number filter is added after the warehouse filter. Any failure,
					// including in the sum, is caught and returns 0.
					Qty = Ctx.InventoryWarehouses.Where(predicate).Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.OnHandQty).Sum(x => x.Value);

				}
			}
			catch (Exception)
			{
				return Qty;
			}
			return Qty;

		}

		/// <summary>
		/// Same warehouse filter as GetOHQtyWarehouse, but it sums ConsOHQty instead of OnHandQty.
		/// </summary>
		public static double GetConsOHQtyWarehouse(string ItemCode, string Warehouse, bool ThisWH)
		{
			double Qty = 0;

			try
			{
				var predicate = PredicateBuilder.True<InventoryWarehouse>(); // create a new expression that will act as a simple true predicate

				if (ThisWH)
				{
					predicate = predicate.And(I => I.WareHouse.ToUpper().Trim() == Warehouse.ToUpper().Trim());
				}
				else
				{
					predicate = predicate.And(I => I.WareHouse.ToUpper().Trim() != Warehouse.ToUpper().Trim());

				}

				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{

					Qty = Ctx.InventoryWarehouses.Where(predicate).Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.ConsOHQty).Sum();

				}
			}
			catch (Exception)
			{
				return Qty;
			}
			return Qty;

		}

		/// <summary>
		/// Only the stored part number is upper-cased; the argument is compared as given. A
		/// lower-case argument therefore matches only when the database comparison ignores case.
		/// </summary>
		public static bool IsItemInInventory(string ItemCode)
		{
			using (MelvinixDataContext Ctx = new MelvinixDataContext())
			{
				if (Ctx.Inventories.Where(WH => WH.PartNumber.ToUpper() == ItemCode).FirstOrDefault() != null)
				{
					return true;
				}
			}
			return false;
		}

		public static bool IsItemBarcodeInInventory(string Barcode)
		{
			using (MelvinixDataContext Ctx = new MelvinixDataContext())
			{
				// Both sides are trimmed and upper-cased, so " abc1 " matches a stored "ABC1".
				if (Ctx.Inventories.Where(WH => WH.Barcode.ToUpper().Trim() == Barcode.ToUpper().Trim()).FirstOrDefault() != null)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Exact match on part number and warehouse, with no trimming. A warehouse name stored with
		/// a trailing space by the move commands below fails this check.
		/// </summary>
		public static bool IsItemInWarehouse(string ItemCode, string Warehouse)
		{
			using (MelvinixDataContext Ctx = new MelvinixDataContext())
			{
				if (Ctx.InventoryWarehouses.Where(WH => WH.PartNumber == ItemCode && WH.WareHouse == Warehouse).FirstOrDefault() != null)
				{
					return true;
				}
			}
			return false;
		}
		public static bool IsItemInWarehouse(string ItemCode)
		{
			using (MelvinixDataContext Ctx = new MelvinixDataContext())
			{
				if (Ctx.InventoryWarehouses.Where(WH => WH.PartNumber == ItemCode).FirstOrDefault() != null)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Treats the item's LotSize flag as the alias marker; GetInventoryItem maps the same
		/// column to IsAlias.
		/// </summary>
		public static bool IsItemAlias(string ItemCode)
		{
			using (MelvinixDataContext Ctx = new MelvinixDataContext())
			{
				if (Ctx.Inventories.Where(WH => WH.PartNumber == ItemCode && WH.LotSize==true).FirstOrDefault() != null)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the item code linked to the alias. FirstOrDefault yields null, not the empty
		/// starting value, when no alias row matches.
		/// </summary>
		public static string IsItemCodeAliasItem(string AliasItemCode)
		{
			string ItemCode = string.Empty;
			using (MelvinixDataContext Ctx = new MelvinixDataContext())
			{
				ItemCode = Ctx.InventoryAlias.Where(x => x.Alias == AliasItemCode).Select(x => x.Itemcode).FirstOrDefault();


			}
			return ItemCode;

		}

		public static bool IsItemAliasBarcode(string Barcode)
		{
			using (MelvinixDataContext Ctx = new MelvinixDataContext())
			{
				if (Ctx.InventoryAlias.Where(WH => WH.AliasBarcode == Barcode).FirstOrDefault() != null)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the warehouse of the first matching row, or null if there is none. With several
		/// rows and no ordering, the database decides which row comes first.
		/// </summary>
		public static String GetItemWarehouse(string ItemCode)
		{
			string Warehouse = "";
			using (MelvinixDataContext Ctx = new MelvinixDataContext())
			{
				Warehouse = Ctx.InventoryWarehouses.Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.WareHouse).FirstOrDefault();
			}

			return Warehouse;
		}

		public static string GetItemInventoryType(string ItemCode)
		{
			string Type = "";
			using (MelvinixDataContext Ctx = new MelvinixDataContext())
			{
				Type = Ctx.Inventories.Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.InventoryType).FirstOrDefault();
			}

			return Type;
		}

		/// <summary>
		/// The starting instance is replaced by FirstOrDefault, so the result is null when the part
		/// is not found. Null flags on the row become false.
		/// </summary>
		public static InventoryS GetInventoryItem(string ItemCode)
		{
			InventoryS Result = new InventoryS();
			using (MelvinixDataContext Ctx = new MelvinixDataContext())
			{
				Result = (Ctx.Inventories.Where(Item => Item.PartNumber == ItemCode).Select(Item =>
				new InventoryS()
				{
					Description = Item.Description,
					Barcode = Item.Barcode,
					InventoryType = Item.InventoryType,
					NotTally = Item.NotTally == null ? false : (bool)Item.NotTally,
					IsWholesale = Item.IsWholesale == null ? false : (bool)Item.IsWholesale,
					IsAlias = Item.LotSize == null ? false : (bool)Item.LotSize
				}).FirstOrDefault());
			}

			return Result;
		}

		/// <summary>
		/// Same lookup as the one-argument overload, but against the database named by the given
		/// connection string.
		/// </summary>
		public static String GetItemWarehouse(string ItemCode, string strConnection)

		{
			string Warehouse = "";
			using (MelvinixDataContext Ctx = new MelvinixDataContext(strConnection))
			{
				Warehouse = Ctx.InventoryWarehouses.Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.WareHouse).FirstOrDefault();
			}

			return Warehouse;
		}
		public static String GetItemBarcode(string ItemCode)
		{
			string Barcode = "";
			using (MelvinixDataContext Ctx = new MelvinixDataContext())
			{
				Barcode = Ctx.Inventories.Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.Barcode).FirstOrDefault();
			}

			return Barcode;
		}

		/// <summary>
		/// Single throws when no row or more than one row has this FARegID. The catch turns both
		/// cases into 0, the same value as a real zero price.
		/// </summary>
		public static double GetUsedFASellingPrice(int FARegID)
		{
			double Ans = 0;

			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					Ans = Ctx.InventorySerialNumbers.Where(InvSer => InvSer.FARegID == FARegID).Select(InvSer => (double)InvSer.SellingPrice).Single();

				}
			}
			catch (Exception)
			{


			}
			return Ans;

		}

		/// <summary>
		/// Same lookup as GetUsedFASellingPrice, but it reads the cost price. Zero or several
		/// matches also give 0.
		/// </summary>
		public static double GetUsedFACost(int FARegID)
		{
			double Ans = 0;

			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					Ans = Ctx.InventorySerialNumbers.Where(InvSer => InvSer.FARegID == FARegID).Select(InvSer => (double)InvSer.CostPrice).Single();

				}
			}
			catch (Exception)
			{


			}
			return Ans;

		}

		/// <summary>
		/// Same lookup as GetUsedFASellingPrice, but it reads the description. Zero or several
		/// matches give an empty string.
		/// </summary>
		public static string GetUsedFADescription(int FARegID)
		{
			string Ans = string.Empty;

			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					Ans = Ctx.InventorySerialNumbers.Where(InvSer => InvSer.FARegID == FARegID).Select(InvSer => InvSer.FADescription).Single();

				}
			}
			catch (Exception)
			{


			}
			return Ans;

		}

		/// <summary>
		/// Serial numbers are matched ignoring case and surrounding spaces. Zero or several matches
		/// give 0.
		/// </summary>
		public static double GetUsedFACostSerNum(string SerialNumber)
		{
			double Ans = 0;

			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					Ans = Ctx.InventorySerialNumbers.Where(InvSer => InvSer.SerialNumber.ToUpper().Trim() == SerialNumber.ToUpper().Trim()).Select(InvSer => (double)InvSer.CostPrice).Single();

				}
			}
			catch (Exception)
			{


			}
			return Ans;

		}

		/// <summary>
		/// Inserts an InventoryCategory code with CodeText "NONE" and does not check for an
		/// existing entry. InsertCategory below writes the same code type with an empty CodeText.
		/// Failures are silently ignored.
		/// </summary>
		public static void InsertBrandInCodes(string code)
		{
			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					Code newCode = new Code();
					newCode.CodeType = "InventoryCategory";
					newCode.Code1 = code;
					newCode.CodeText = "NONE";
					newCode.Active = true;
					newCode.CodeNo1 = "0";
					newCode.CodeNo2 = "0";
					newCode.CodeNo3 = "0";

					Ctx.Codes.InsertOnSubmit(newCode);
					Ctx.SubmitChanges();

				}
			}
			catch (Exception)
			{

			}

		}

		public static void InsertTypesInCodes(string code)
		{
			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					Code newCode = new Code();
					newCode.CodeType = "InventoryType";
					newCode.Code1 = code;
					newCode.CodeText = "NONE";
					newCode.Active = true;
					newCode.CodeNo1 = "0";
					newCode.CodeNo2 = "0";
					newCode.CodeNo3 = "0";

					Ctx.Codes.InsertOnSubmit(newCode);
					Ctx.SubmitChanges();

				}
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// The group's warehouse is stored in CodeText, and IsGroupAndWarehouseInCodes reads it
		/// back from there. When externalConn is supplied, the insert runs on that connection with
		/// no try block, so errors reach the caller. The default path swallows them.
		/// </summary>
		public static void InsertGroupsInCodes(string code, string Warehouse, SqlConnection externalConn = null)
		{

			if (externalConn != null)
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext(externalConn))
				{
					Code newCode = new Code();
					newCode.CodeType = "InventoryGroup";
					newCode.Code1 = code;
					newCode.CodeText = Warehouse;
					newCode.Active = true;
					newCode.CodeNo1 = "0";
					newCode.CodeNo2 = "0";
					newCode.CodeNo3 = "0";

					Ctx.Codes.InsertOnSubmit(newCode);
					Ctx.SubmitChanges();

				}
				return;
			}
			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					Code newCode = new Code();
					newCode.CodeType = "InventoryGroup";
					newCode.Code1 = code;
					newCode.CodeText = Warehouse;
					newCode.Active = true;
					newCode.CodeNo1 = "0";
					newCode.CodeNo2 = "0";
					newCode.CodeNo3 = "0";

					Ctx.Codes.InsertOnSubmit(newCode);
					Ctx.SubmitChanges();

				}
			}
			catch (Exception)
			{

			}
		}

		public static bool IsGroupAndWarehouseInCodes(string Group, string Warehouse)
		{
			using (MelvinixDataContext Ctx = new MelvinixDataContext())
			{
				// The group is compared upper-cased but untrimmed, while the warehouse is both
				// trimmed and upper-cased.
				if (Ctx.Codes.Where(WH => WH.CodeType == "InventoryGroup" && (WH.Code1.ToUpper() == Group.ToUpper() && WH.CodeText.Trim().ToUpper() == Warehouse.Trim().ToUpper())).FirstOrDefault() != null)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Renames the group on every matching item and stamps LastActionDate. SubmitChanges runs
		/// once per item, so a failure part-way leaves the earlier items already renamed, and the
		/// exception is swallowed.
		/// </summary>
		public static void UpdateInventoryGroup(string OldGroup, string NewGroup)
		{
			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					foreach (Inventory Inv in Ctx.Inventories.Where(x => x.InventoryGroup == OldGroup).ToList())
					{
						Inv.InventoryGroup = NewGroup;
						Inv.LastActionDate = DateTime.Now;
						Ctx.SubmitChanges();
					}

				}
			}
			catch (Exception)
			{


			}


		}

		/// <summary>
		/// Same per-row rename and commit as UpdateInventoryGroup, applied to InventoryType.
		/// </summary>
		public static void UpdateInventoryType(string OldType, string NewType)
		{
			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					foreach (Inventory Inv in Ctx.Inventories.Where(x => x.InventoryType == OldType).ToList())
					{
						Inv.InventoryType = NewType;
						Inv.LastActionDate = DateTime.Now;
						Ctx.SubmitChanges();
					}

				}
			}
			catch (Exception)
			{


			}


		}

		/// <summary>
		/// Same per-row rename and commit, applied to InventoryCategory, which this file treats as
		/// the brand.
		/// </summary>
		public static void UpdateInventoryBrand(string OldBrand, string NewBrand)
		{
			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					foreach (Inventory Inv in Ctx.Inventories.Where(x => x.InventoryCategory == OldBrand).ToList())
					{
						Inv.InventoryCategory = NewBrand;
						Inv.LastActionDate = DateTime.Now;
						Ctx.SubmitChanges();
					}

				}
			}
			catch (Exception)
			{


			}


		}

		/// <summary>
		/// Renames the type inside the type-brand link rows. Unlike the item renames, no date is
		/// stamped.
		/// </summary>
		public static void UpdateInventoryTB(string OldType, string NewType)
		{
			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					foreach (CodeLinksTB TB in Ctx.CodeLinksTBs.Where(x => x.InventoryType == OldType).ToList())
					{
						TB.InventoryType = NewType;

						Ctx.SubmitChanges();
					}

				}
			}
			catch (Exception)
			{


			}


		}

		/// <summary>
		/// Returns the same column as GetItemInventoryType: the item's InventoryType, or null if
		/// the part is missing.
		/// </summary>
		public static String GetItemCodeType(string ItemCode)
		{
			string CodeType = "";
			using (MelvinixDataContext Ctx = new MelvinixDataContext())
			{
				CodeType = Ctx.Inventories.Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.InventoryType).FirstOrDefault();
			}

			return CodeType;
		}

		public static String GetItemCodeBrand(string ItemCode)
		{
			string CodeType = "";
			using (MelvinixDataContext Ctx = new MelvinixDataContext())
			{
				CodeType = Ctx.Inventories.Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.InventoryCategory).FirstOrDefault();
			}

			return CodeType;
		}
		public static String GetItemCodeGroup(string ItemCode)
		{
			string CodeType = "";
			using (MelvinixDataContext Ctx = new MelvinixDataContext())
			{
				CodeType = Ctx.Inventories.Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.InventoryGroup).FirstOrDefault();
			}

			return CodeType;
		}
		public static String GetItemDescription(string ItemCode)
		{
			string Descrip = "";
			using (MelvinixDataContext Ctx = new MelvinixDataContext())
			{
				Descrip = Ctx.Inventories.Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.Description).FirstOrDefault();
			}

			return Descrip;
		}


		/// <summary>
		/// Moves every invoice line of the part to the given warehouse, whatever its current one.
		/// ExecuteCommand passes the {n} values as SQL parameters.
		/// </summary>
		public static void UpdateInvoiceLineWareHouse(string ItemCode, string Warehouse)
		{

			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					Ctx.ExecuteCommand("UPDATE InvoiceLine SET Warehouse = {0} WHERE PartNumber = {1}", Warehouse + " ", ItemCode);

				}
			}
			catch (Exception)
			{


			}


		}

		/// <summary>
		/// Only lines currently in CurrentWH are moved. CurrentWH must match the stored value
		/// exactly, including any trailing space.
		/// </summary>
		public static void UpdateInvoiceLineWareHouse(string ItemCode, string CurrentWH, string NewWH)
		{

			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					Ctx.ExecuteCommand("UPDATE InvoiceLine SET Warehouse = {0} WHERE PartNumber = {1} AND Warehouse = {2}", NewWH + " ", ItemCode, CurrentWH);

				}
			}
			catch (Exception)
			{


			}


		}

		public static void UpdateCreditNoteLineWareHouse(string ItemCode, string CurrentWH, string NewWH)
		{

			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					Ctx.ExecuteCommand("UPDATE CreditNoteLine SET Warehouse = {0} WHERE PartNumber = {1} AND Warehouse = {2}", NewWH + " ", ItemCode, CurrentWH);

				}
			}
			catch (Exception)
			{


			}


		}

		/// <summary>
		/// The parameter order here is new warehouse first, then current, which is the reverse of
		/// the invoice and credit-note methods.
		/// </summary>
		public static void UpdateInvWareHouseWH(string ItemCode, string NewWH, string CurrentWH)
		{

			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					Ctx.ExecuteCommand("UPDATE InventoryWarehouse SET Warehouse = {0} WHERE PartNumber = {1} AND Warehouse = {2}", NewWH + " ", ItemCode, CurrentWH);

				}
			}
			catch (Exception)
			{


			}


		}

		/// <summary>
		/// Set OHQty for an Imported line, then update inventory OHQty from the warehouses.
		/// </summary>
		public static void SetImportedWarehouseQty(string ItemCode, string Warehouse, double Qty, string Reason)
		{
			// A null, blank or "*" warehouse skips the warehouse row and only recalculates the
			// item total. The trimmed name is matched against LTRIM(RTRIM(WareHouse)) in SQL.
			// Exceptions are not caught here.
			var wh = (Warehouse ?? "").Trim();
			if (!string.IsNullOrEmpty(wh) && wh != "*")
			{
				if (InventoryDL.IsItemInInvWH(ItemCode, wh))
				{
					using (MelvinixDataContext Ctx = new MelvinixDataContext())
					{
						Ctx.ExecuteCommand("UPDATE InventoryWarehouse SET OnHandQty = {0}, DateOHUpdated = GETDATE() WHERE PartNumber = {1} AND LTRIM(RTRIM(WareHouse)) = {2}", Qty, ItemCode, wh);
					}
				}
				else
				{
					InventoryDL.InventoryWHInsert(ItemCode, wh, Qty, null);
				}
			}
			InventoryDL.UpdateInventoryQtyFromWarehouse(ItemCode, Reason, null);
		}

		/// <summary>
		/// Delete all InventoryWarehouse rows for the given part and warehouse, then update inventory OHQty.
		/// </summary>
		public static void DeleteInventoryPartNumberWarehouse(string ItemCode, string Warehouse)
		{
			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					// Removes every row for the part whose trimmed warehouse matches. Both the
					// on-hand and the ConsOHQty totals are then recalculated, and any error is
					// rethrown to the caller.
					Ctx.ExecuteCommand("DELETE FROM InventoryWarehouse WHERE PartNumber = {0} AND LTRIM(RTRIM(Warehouse)) = {1}", ItemCode, (Warehouse ?? "").Trim());
				}
				InventoryDL.UpdateInventoryQtyFromWarehouse(ItemCode, "Warehouse removed", null);
				InventoryDL.UpdateInventoryQtyFromWarehouseCons(ItemCode, "Warehouse removed", null);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public static void CheckCodes(InventoryData InvItem, string Division)
		{
			// Each code is replaced by the value InventoryDL.SpellingInUse returns for its code
			// type before any check, so the checks and inserts below use that value.
			InvItem.InventoryGroup = InventoryDL.SpellingInUse("InventoryGroup", InvItem.InventoryGroup);
			InvItem.InventoryType = InventoryDL.SpellingInUse("InventoryType", InvItem.InventoryType);
			InvItem.InventoryCategory = InventoryDL.SpellingInUse("InventoryCategory", InvItem.InventoryCategory);


			//Check Codes
			if (InvItem.InventoryGroup != "*")
			{
				// The group is checked and inserted against Division, which is stored as the
				// group's warehouse text.
				if (!IsGroupInCodes(InvItem.InventoryGroup, Division))
				{
					InsertGroupsInCodes(InvItem.InventoryGroup, Division);

				}

			}

			if (InvItem.InventoryType != "*")
			{
				// A group-type link is added only when the type itself was just inserted. An
				// existing type paired with a new group gets no link here.
				if (!IsTypeInCodes(InvItem.InventoryType))
				{
					InsertTypesInCodes(InvItem.InventoryType);
					if (InvItem.InventoryGroup != "*")
					{
						if (!EldaRia.InventoryDLLINQ.IsGroupTypeInGT(InvItem.InventoryGroup, InvItem.InventoryType))
						{
							EldaRia.InventoryDLLINQ.InsertGT(InvItem.InventoryGroup, InvItem.InventoryType);

						}


					}

				}
			}

			if (InvItem.InventoryCategory != "*")
			{
				// A type-brand link is likewise added only for a newly inserted category. The
				// category is passed as the brand argument.
				if (!IsCategoryInCodes(InvItem.InventoryCategory))
				{
					EldaRia.InventoryDLLINQ.InsertCategory(InvItem.InventoryCategory);
					if (InvItem.InventoryType != "*")
					{
						if (!EldaRia.InventoryDLLINQ.IsTypeBrandInTB(InvItem.InventoryCategory, InvItem.InventoryType))
						{
							EldaRia.InventoryDLLINQ.InsertTB(InvItem.InventoryCategory, InvItem.InventoryType);

						}
					}
				}

			}

		}


		public static bool IsCategoryInCodes(string Cat)
		{
			bool Ans = false;

			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					// FirstOrDefault yields null only when nothing matches, so duplicate rows
					// still report the category as present.
					Ans = Ctx.Codes.Where(C => C.CodeType == "InventoryCategory" && C.Code1.Trim().ToUpper() == Cat.Trim().ToUpper()).FirstOrDefault() != null;


				}
			}
			catch (Exception)
			{


			}

			return Ans;


		}


		public static void InsertCategory(string Cat)
		{
			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					Code InsertCode = new Code() { Active = true, Code1 = Cat, CodeType = "InventoryCategory", CodeText = "", CodeNo1 = "0", CodeNo2 = "0", CodeNo3 = "0", CoreListTarget = 0 };

					Ctx.Codes.InsertOnSubmit(InsertCode);
					Ctx.SubmitChanges();

				}
			}
			catch (Exception)
			{


			}

		}

		/// <summary>
		/// Ans starts as true, so a failed query reports the link as present and CheckCodes skips
		/// InsertGT. The stored group is upper-cased but not trimmed.
		/// </summary>
		public static bool IsGroupTypeInGT(string Group, string Type)
		{
			bool Ans = true;

			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					Ans = Ctx.CodeLinksGTs.Where(C => C.InventoryGroup.ToUpper() == Group.Trim().ToUpper() && C.InventoryType.Trim().ToUpper() == Type.Trim().ToUpper()).FirstOrDefault() != null;


				}
			}
			catch (Exception)
			{


			}

			return Ans;


		}


		/// <summary>
		/// Both values are stored upper-cased, which is the form the lookups compare against.
		/// </summary>
		public static void InsertGT(string Group, string Type)
		{
			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					CodeLinksGT newCTGT = new CodeLinksGT();

					newCTGT.InventoryGroup = Group.ToUpper();
					newCTGT.InventoryType = Type.ToUpper();

					Ctx.CodeLinksGTs.InsertOnSubmit(newCTGT);
					Ctx.SubmitChanges();

				}
			}
			catch (Exception)
			{


			}

		}
		/// <summary>
		/// Same pattern as IsGroupTypeInGT: a failure reports the link as present, and Brand is
		/// trimmed only on the argument side.
		/// </summary>
		public static bool IsTypeBrandInTB(string Brand, string Type)
		{
			bool Ans = true;

			try
			{
				using (MelvinixDataContext Ctx = new MelvinixDataContext())
				{
					Ans = Ctx.CodeLinksTBs.Where(C => C.InventoryBrand.ToUpper() == Brand.Trim().ToUpper() && C.InventoryType.Trim().ToUpper() == Type.Trim().ToUpper()).FirstOrDefault() != null;


				}
			}
			catch (Exception)
			{


			}

			return Ans;


		}




	}
}
