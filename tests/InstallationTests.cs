/*
 * Tests that GetErrorDetail reads the three children of a detail element into a
 * RegistrationErrorDetail, and returns Empty for null or for an element with another name.
 */
using System.Xml;
using Braravio.Installation;
using Xunit;

namespace Braravio.Tests
{
	public class InstallationTests
	{
		[Fact]
		public void ErrorDetailReadsTheDetailElement()
		{
			XmlDocument document = new XmlDocument();
			// The escaped text comes back unescaped, so LicenseXml equals "<License />".
			document.LoadXml("<detail><ErrorMessage>refused</ErrorMessage><ErrorStack>at Server</ErrorStack><LicenseXml>&lt;License /&gt;</LicenseXml></detail>");
			RegistrationErrorDetail detail = RegistrationErrorSerializer.GetErrorDetail(document.DocumentElement);
			Assert.Equal(new RegistrationErrorDetail("refused", "at Server", "<License />"), detail);

			Assert.Equal(RegistrationErrorDetail.Empty, RegistrationErrorSerializer.GetErrorDetail(null));
			// The root is named fault, not detail, so the result is Empty even though ErrorMessage
			// is present.
			document.LoadXml("<fault><ErrorMessage>refused</ErrorMessage></fault>");
			Assert.Equal(RegistrationErrorDetail.Empty, RegistrationErrorSerializer.GetErrorDetail(document.DocumentElement));
		}
	}
}
