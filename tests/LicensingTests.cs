/*
 * Runs BraravioLicensingServer against the LicenseServer stub on a free loopback port. The tests
 * check that every operation, including the Begin/End pair, ends in a SoapException whose detail
 * names the operation, echoes the licence XML and carries stack text. xUnit builds a new instance
 * for each test, so each test starts its own stub and Dispose stops it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Web.Services.Protocols;
using Braravio.DataSetToolkit;
using Braravio.Installation;
using Stubs;
using Xunit;

namespace Braravio.Tests
{
	public class LicensingTests : IDisposable
	{
		const string License = "<License id=\"test\" />";

		readonly LicenseServer stub;
		readonly BraravioLicensingServer server = new BraravioLicensingServer();

		public LicensingTests()
		{
			// Port 0 lets the operating system choose a free port. The probe is stopped at once so
			// the stub can bind that port, although another process could take it in between.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string url = "http://127.0.0.1:" + port + "/";
			stub = new LicenseServer(url);
			stub.Start();
			server.Url = url;
			server.LicenseCultureSoapHeaderValue = new LicenseCultureSoapHeader();
			server.LicenseCultureSoapHeaderValue.CultureName = "fr-FR";
		}

		public void Dispose()
		{
			stub.Stop();
		}

		/// <summary>
		/// The stub builds ErrorMessage from the local name of the body element, so the message
		/// contains the operation name.
		/// </summary>
		static void AssertRefused(string operation, string licenseXml, Action call)
		{
			SoapException ex = Assert.Throws<SoapException>(call);
			RegistrationErrorDetail detail = RegistrationErrorSerializer.GetErrorDetail(ex.Detail);
			Assert.Contains(operation, detail.ErrorMessage);
			Assert.Equal(licenseXml, detail.LicenseXml);
			Assert.False(string.IsNullOrEmpty(detail.ErrorStack));
		}

		[Fact]
		public void EveryOperationIsRefusedWithItsDetail()
		{
			AssertRefused("Register", License, () => server.Register(License, "keys"));
			AssertRefused("RegisterEx", License, () => server.RegisterEx(License, "keys", "SN-1", true, "<Values />"));
			AssertRefused("Unregister", License, () => server.Unregister(License, "keys"));
			AssertRefused("Validate", License, () => server.Validate(License, "keys", "salt"));
			AssertRefused("ValidateEx", License, () => server.ValidateEx(License, "keys", "salt", "hash", "<Values />"));
			// The expected LicenseXml is empty here because the stub finds no licenseXml or
			// originalLicenseXml element in these requests.
			AssertRefused("GetTrialLicense", "", () => server.GetTrialLicense("extra", "Example", "hash"));
			AssertRefused("RenewLease", License, () => server.RenewLease(License, "hash", "keys"));
			AssertRefused("ThrowFault", "", () => server.ThrowFault());
		}

		[Fact]
		public void EndRaisesTheRefusalOfBegin()
		{
			// BeginValidate itself must not throw; the refusal surfaces only when EndValidate is
			// called.
			IAsyncResult pending = server.BeginValidate(License, "keys", "salt", null, null);
			AssertRefused("Validate", License, () => server.EndValidate(pending));
		}
	}
}
