using System.Configuration;

namespace DirectoryHelper.Properties
{
  /// <summary>
  /// The user's settings: the remembered LDAP profiles (XML of LDAPProfile[]) and the welcome
  /// e-mail's subject and RTF template with the placeholders that the import manager fills in.
  /// </summary>
  internal sealed class Settings : ApplicationSettingsBase
  {
    /// <summary>
    /// Mono's settings provider writes a setting that still has its default value as empty, so
    /// each is set to its value before saving.
    /// </summary>
    public override void Save()
    {
      foreach (SettingsProperty property in Properties)
        this[property.Name] = this[property.Name];
      base.Save();
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string LdapProviders
    {
      get { return (string)this["LdapProviders"]; }
      set { this["LdapProviders"] = value; }
    }

    [UserScopedSetting]
    [DefaultSettingValue("Welcome to the telephone system")]
    public string Subject
    {
      get { return (string)this["Subject"]; }
      set { this["Subject"] = value; }
    }

    [UserScopedSetting]
    [DefaultSettingValue(@"{\rtf1\ansi Dear <UserName>,\par\par your telephone account is ready.\par Internal number: <InternalNumber>\par Public number: <PublicNumber>\par PIN for the LAN phone: <LanPhonePin>\par}")]
    public string EMailTemplate
    {
      get { return (string)this["EMailTemplate"]; }
      set { this["EMailTemplate"] = value; }
    }
  }
}
