// Stand-in for the configuration server's client library: the connection (LibManager) and the
// server's data, kept in one XML file (ConfigData.xml beside the program, or the file that the
// environment variable SWCONFIGDATA_FILE names). The file is read when a LibManager is made and
// written by each Update().
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using SWConfigDataClientLib.Proxies;
using SWConfigDataClientLib.Proxies.Admin;
using SWConfigDataClientLib.Proxies.GlobalConfig;
using SWConfigDataClientLib.Proxies.Groups;
using SWConfigDataClientLib.Proxies.InternalNumbers;
using SWConfigDataClientLib.Proxies.IppbxServer;
using SWConfigDataClientLib.Proxies.Locations;
using SWConfigDataClientLib.Proxies.PortBundle;
using SWConfigDataClientLib.Proxies.PublicNumbers;
using SWConfigDataClientLib.Proxies.Users;

namespace SWConfigDataClientLib
{
  public class SProxyObject
  {
    public enum BaseProtocol { HTTP }
    public enum AuthenticationMode { WINDOWS }
  }

  public class LibManager
  {
    internal ConfigStore Store;

    public SProxyObject.BaseProtocol BaseProtocol { get; set; }
    public SProxyObject.AuthenticationMode AuthenticationMode { get; set; }
    public string WSBaseUrl { get; set; }

    public LibManager()
    {
      string path = Environment.GetEnvironmentVariable("SWCONFIGDATA_FILE");
      if (String.IsNullOrEmpty(path))
        path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigData.xml");
      Store = ConfigStore.Load(path);
    }

    public UserEnum GetUserEnum() { return new UserEnum(this); }
    public InternalNumberEnum GetInternalNumberEnum() { return new InternalNumberEnum(this); }
    public PublicNumberEnum GetPublicNumberEnum() { return new PublicNumberEnum(); }
    public LocationEnum GetLocationEnum() { return new LocationEnum(this); }
    public GroupEnum GetGroupEnum() { return new GroupEnum(this); }
    public PortBundleEnum GetPortBundleEnum() { return new PortBundleEnum(this); }
    public AdminFacade GetAdminFacade() { return new AdminFacade(); }
    public IppbxServerFacade GetIppbxServerFacade() { return new IppbxServerFacade(this); }
    public GlobalConfigItems GetGlobalConfigItems() { return new GlobalConfigItems(); }

    public GlobalConfigEntry GetGlobalConfigEntry()
    {
      return (GlobalConfigEntry)Store.GlobalConfig.CloneEntry();
    }
  }

  /// <summary>The server's tables as they stand in the XML file.</summary>
  [XmlRoot("ConfigData")]
  public class ConfigStore
  {
    public int NextID;
    public List<LocationEntry> Locations = new List<LocationEntry>();
    public List<ProfileEntry> Profiles = new List<ProfileEntry>();
    public List<GroupEntry> Groups = new List<GroupEntry>();
    public List<PortBundleEntry> PortBundles = new List<PortBundleEntry>();
    public GlobalConfigEntry GlobalConfig = new GlobalConfigEntry();
    public List<UserEntry> Users = new List<UserEntry>();
    public List<PublicNumberEntry> PublicNumbers = new List<PublicNumberEntry>();

    private string m_Path;

    public static ConfigStore Load(string path)
    {
      using (FileStream stream = File.OpenRead(path))
      {
        ConfigStore store = (ConfigStore)new XmlSerializer(typeof(ConfigStore)).Deserialize(stream);
        store.m_Path = path;
        return store;
      }
    }

    internal void Save()
    {
      using (FileStream stream = File.Create(m_Path))
        new XmlSerializer(typeof(ConfigStore)).Serialize(stream, this);
    }

    internal int NewID()
    {
      return ++NextID;
    }
  }
}
