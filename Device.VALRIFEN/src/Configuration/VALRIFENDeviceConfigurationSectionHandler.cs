/*
 * Create returns the section's raw XML node unchanged and ignores the parent and context, so
 * callers reading this section must parse the XML themselves.
 */
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Xml;

using Device.VALRIFEN.Properties;

namespace Device.VALRIFEN.Configuration
{
  [UsedImplicitly]
  public class VALRIFENDeviceConfigurationSectionHandler : IConfigurationSectionHandler
  {
    #region IConfigurationSectionHandler Members

    public object Create(object parent, object configContext, XmlNode section)
    {
      return section;
    }

    #endregion
  }
}
