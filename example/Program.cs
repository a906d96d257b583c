/*
 * Builds a parameter collection and a command dictionary and prints their contents, then sends
 * licensing calls to the SOAP server whose URL is the only argument. Each call is wrapped by Call,
 * which prints "accepted" when it returns, or the fault's error detail when the server answers
 * with a SoapException. The culture header is set once on the server object before any call is
 * made.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Web.Services.Protocols;
using Braravio.DataSetToolkit;
using Braravio.DataSetToolkit.Common;
using Braravio.Installation;

namespace Example
{
	class Program
	{
		static int Main(string[] args)
		{
			// Exactly one argument, the server URL, is accepted; anything else prints the usage
			// line and exits with code 1.
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: mono Example.exe http://127.0.0.1:8080/");
				return 1;
			}

			ParameterCollection parameters = new ParameterCollection();
			parameters.Add(new SqlParameter("@id", 42));
			parameters.AddRange(new IDbDataParameter[] { new SqlParameter("@name", "Ada"), new SqlParameter("@city", "Leeds") });
			foreach (IDbDataParameter parameter in parameters)
				Console.WriteLine("parameter {0} = {1}", parameter.ParameterName, parameter.Value);

			IDbCommandDictionary commands = new IDbCommandDictionary();
			commands.Add("select", new SqlCommand("SELECT name, city FROM customer WHERE id = @id"));
			commands.Add("update", new SqlCommand("UPDATE customer SET city = @city WHERE id = @id"));
			// The indexer stores the command under "delete"; in the tests, assigning to an
			// existing key replaces its command.
			commands["delete"] = new SqlCommand("DELETE FROM customer WHERE id = @id");
			foreach (DictionaryEntry entry in commands)
				Console.WriteLine("command {0}: {1}", entry.Key, ((IDbCommand)entry.Value).CommandText);

			BraravioLicensingServer server = new BraravioLicensingServer();
			server.Url = args[0];
			server.LicenseCultureSoapHeaderValue = new LicenseCultureSoapHeader();
			server.LicenseCultureSoapHeaderValue.CultureName = "en-GB";
			string license = "<License id=\"example\" />";

			Call("Register", () => server.Register(license, "keys"));
			Call("Validate", () => server.Validate(license, "keys", "salt"));
			Call("GetTrialLicense", () => server.GetTrialLicense("", "Example", "profile"));
			Call("RenewLease", () => server.RenewLease(license, "profile", "keys"));
			Call("Unregister", () => server.Unregister(license, "keys"));
			Call("ThrowFault", () => server.ThrowFault());
			// BeginValidate starts the call and EndValidate raises any fault it got, so Call
			// reports the asynchronous pair the same way as the synchronous calls.
			Call("BeginValidate/EndValidate", () => server.EndValidate(server.BeginValidate(license, "keys", "salt", null, null)));
			return 0;
		}

		/// <summary>
		/// Only SoapException is caught, so any other failure, such as an unreachable URL, ends the
		/// program.
		/// </summary>
		static void Call(string operation, Action call)
		{
			try
			{
				call();
				Console.WriteLine("{0}: accepted", operation);
			}
			catch (SoapException ex)
			{
				// In the tests, a null detail or an element not named detail gives
				// RegistrationErrorDetail.Empty.
				RegistrationErrorDetail detail = RegistrationErrorSerializer.GetErrorDetail(ex.Detail);
				Console.WriteLine("{0}: refused: {1}", operation, detail.ErrorMessage);
				Console.WriteLine("  licence: {0}", detail.LicenseXml);
				Console.WriteLine("  where: {0}", detail.ErrorStack);
			}
		}
	}
}
