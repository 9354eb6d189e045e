namespace EldaRia
{
    /// <summary>
    /// Where documents are kept: read from the appSetting "DataStoreType" by AppConfiguration and
    /// chosen per save by FileDMS.
    /// </summary>
    public enum DataStoreType
    {
        Database,
        FileSystem
    }
}
