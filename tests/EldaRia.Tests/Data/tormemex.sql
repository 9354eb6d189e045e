-- The Tormemex sample behind tormemex.backup, made with Debian's PostgreSQL 15:
--   createdb tormemex && psql -d tormemex -f tormemex.sql && pg_dump -Fc tormemex > tormemex.backup
-- Five postings: an invoice, a supplier invoice, a receipt whose customer stands only in its description and
-- whose lines round to a cent apart, a journal that does not balance, and one dated after the cutover.
CREATE TABLE clients (code text, name text);
CREATE TABLE suppliers (code text, name text);
CREATE TABLE account (account_number text, name text);
CREATE TABLE transactions (id bigint, trace_number bigint, account_number text, entity_type text, entity_reference text,
  document_type text, user_reference text, date date, description text, debit numeric(19,6), credit numeric(19,6));
INSERT INTO clients VALUES ('C100', 'Tab Customer');
INSERT INTO suppliers VALUES ('S200', 'Tab Supplier');
INSERT INTO account VALUES ('1000/000', 'Sales'), ('3800/000', 'General Expenses'), ('8000/000', 'Debtors'), ('8300/000', 'Bank'),
  ('9000/000', 'Creditors'), ('9500/000', 'VAT');
INSERT INTO transactions VALUES
  (1, 1, '8000/000', 'CLNT', 'C100', 'INV', 'T-INV1', '2026-06-15', 'Invoice T-INV1', 115, 0),
  (2, 1, '1000/000', '', '', 'INV', 'T-INV1', '2026-06-15', 'Invoice T-INV1', 0, 100),
  (3, 1, '9500/000', '', '', 'INV', 'T-INV1', '2026-06-15', 'Invoice T-INV1', 0, 15),
  (4, 2, '3800/000', '', '', 'SINV', 'S-77', '2026-07-01', 'Rent, tab''s "office"', 200, 0),
  (5, 2, '9000/000', 'SPLR', 'S200', 'SINV', 'S-77', '2026-07-01', 'Rent', 0, 200),
  (6, 3, '8300/000', '', '', 'RCPT', 'R-9', '2027-01-20', 'Receipt', 20.006, 0),
  (7, 3, '8300/000', '', '', 'RCPT', 'R-9', '2027-01-20', 'Receipt', 10.006, 0),
  (8, 3, '8000/000', '', '', 'RCPT', 'R-9', '2027-01-20', 'C100', 0, 30.012),
  (9, 4, '3800/000', '', '', 'JNL', 'J-1', '2027-02-10', 'Half a journal', 5, 0),
  (10, 4, '8300/000', '', '', 'JNL', 'J-1', '2027-02-10', 'Half a journal', 0, 4),
  (11, 5, '8300/000', '', '', 'JNL', 'J-2', '2027-03-05', 'After cutover', 1, 0),
  (12, 5, '3800/000', '', '', 'JNL', 'J-2', '2027-03-05', 'After cutover', 0, 1);
