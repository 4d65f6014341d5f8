using System.Xml;

namespace ValteZo.Print.VelraRen
{
    /// <summary>
    /// An object that is saved to and loaded from one node of the template XML.
    /// </summary>
    public interface IXmlAction
    {
        XmlNode ToXmlNode(XmlDocument doc);

        void SetByXmlNode(XmlNode node);
    }
}
