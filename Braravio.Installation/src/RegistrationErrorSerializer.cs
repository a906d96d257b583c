/*
 * Deserializes an XML "detail" node into a RegistrationErrorDetail struct with XmlSerializer,
 * falling back to a default-valued struct when deserialization throws.
 */
using System.Xml.Serialization;

namespace Braravio.Installation
{
	public class RegistrationErrorSerializer
	{
		public static RegistrationErrorDetail GetErrorDetail(System.Xml.XmlNode detailNode)
		{
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(RegistrationErrorDetail));
				return (RegistrationErrorDetail)serializer.Deserialize(new System.Xml.XmlNodeReader(detailNode));
			}
			catch
			{
				// Any exception while deserializing is swallowed and yields Empty, a default
				// struct whose three strings are null.
				return RegistrationErrorDetail.Empty;	
			}
		}
	}

	/// <summary>
	/// The node must be named "detail" for deserialization to succeed.
	/// </summary>
	[XmlRoot("detail")]
	public struct RegistrationErrorDetail
	{
		public string ErrorMessage;
		public string ErrorStack;
		public string LicenseXml;

		public RegistrationErrorDetail(string errorMessage, string errorStack, string licenseXml)
		{
			ErrorMessage = errorMessage;
			ErrorStack = errorStack;
			LicenseXml = licenseXml;
		}

		public static RegistrationErrorDetail Empty;
	}

}
