namespace DirectoryHelper.ImportManager
{
  /// <summary>
  /// Which directory attributes make a user's name: the default is cn; SNGN is "sn, givenname".
  /// </summary>
  public enum UserNameTemplate
  {
    CN,
    sAMAccountName,
    SN,
    SNGN
  }
}
