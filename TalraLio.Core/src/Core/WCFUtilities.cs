/*
 * Gathers static helpers for the WCF layer. Client network credentials are kept per client name in
 * the local machine registry under the Network root key plus the client name, with domain, user
 * and password in values "1", "2" and "3". These values are written and read through
 * DataProtector, and GetClientCredentials turns them into a NetworkCredential. The error helpers
 * classify exceptions as communication failures, append SQL error numbers to messages in a fixed
 * form and parse that form back into a BhErrorCode. CallWorker runs a service operation, passes
 * any exception to CalriNor.Exception and rethrows it as a FaultException that carries only the
 * message.
 */
using TalraLio.Core;
using TalraLio.Core.Credentials;
using TalraLio.NetCommon;
using System;
using System.Data.SqlClient;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text.RegularExpressions;

namespace TalraLio.Core
{
	public static class WCFUtilities
	{
		private const string networkCredentialsRoot = @"SOFTWARE\TalraLio\Network\";

		public static NetworkCredential GetClientCredentials(string clientName)
	    {
			string domain;
			string user;
			string password;
			WCFUtilities.GetClientCredentials(clientName, out domain, out user, out password);

			// A null or empty domain gives a blank NetworkCredential and drops any stored user and
			// password.
			if (String.IsNullOrEmpty(domain))
			{
				return new NetworkCredential();
			}

			return new NetworkCredential() { Domain = domain, UserName = user, Password = password };
		}

		public static void GetClientCredentials(string clientName, out string domain, out string user, out string password)
		{
			string key = WCFUtilities.GetNetworkCredentialsRegistryKey(clientName);
			DataProtector dataProtector = new DataProtector();
			domain = dataProtector.ReadFromLMRegistry(key, "1");
			user = dataProtector.ReadFromLMRegistry(key, "2");
			password = dataProtector.ReadFromLMRegistry(key, "3");
		}

		public static void SetClientCredentials(string clientName, string domain, string user, string password)
		{
			string key = WCFUtilities.GetNetworkCredentialsRegistryKey(clientName);
			DataProtector dataProtector = new DataProtector();
			dataProtector.WriteToLMRegistry(domain, key, "1");
			dataProtector.WriteToLMRegistry(user, key, "2");
			dataProtector.WriteToLMRegistry(password, key, "3");
		}

		public static string GetNetworkCredentialsRegistryKey(string clientName)
		{
			return networkCredentialsRoot + clientName;
		}

		/// <summary>
		/// The order of the checks matters. FaultException&lt;T&gt; derives from FaultException,
		/// which derives from CommunicationException, so the generic case must come first and plain
		/// faults must be ruled out before the final check. Only a BhErrorCode.CommunicationError
		/// detail or a non-fault CommunicationException gives true; anything else, including null,
		/// gives false.
		/// </summary>
		public static bool IsCommunicationsError(Exception e)
	    {
			bool isCommunicationsError = false;

			if (e is FaultException<BhErrorCode>)
			{
				BhErrorCode errorCode = ((FaultException<BhErrorCode>)e).Detail;
				if (errorCode == BhErrorCode.CommunicationError)
				{
					isCommunicationsError = true;
				}
			}
			else if (e is FaultException)
			{
				isCommunicationsError = false;
			}
			else if (e is CommunicationException)
			{
				isCommunicationsError = true;
			}

			return isCommunicationsError;
		}

		public static string FormatErrorMessage(Exception e)
		{
			if (e is SqlException)
			{
				return FormatSqlErrorMessage(e.Message, ((SqlException)e).Number);
			}

			return e.Message;
	    }

		/// <summary>
		/// An ErrorCodeException supplies its own code. Otherwise the method reads back the suffix
		/// that FormatSqlErrorMessage appends: "Conflict (SqlError: 547)" yields 547, which is
		/// returned as a BhErrorCode only if the enum defines that value, else InternalServerError.
		/// The suffix must end the message and hold digits only.
		/// </summary>
		public static BhErrorCode GetBhErrorCode(Exception exception)
		{
			BhErrorCode errorCode = BhErrorCode.InternalServerError;

			if (exception is ErrorCodeException)
			{
				errorCode = ((ErrorCodeException)exception).ErrorCode;
			}
			else
			{
				Match sqlErrorMatch = Regex.Match(exception.Message, @"\(SqlError: (\d+)\)$");
				if (sqlErrorMatch.Success)
				{
					int sqlErrorCode = int.Parse(sqlErrorMatch.Groups[1].Value);
					if (Enum.IsDefined(typeof(BhErrorCode), sqlErrorCode))
					{
						errorCode = (BhErrorCode)sqlErrorCode;
					}
				}
			}
			
			return errorCode;
		}

		public static string FormatSqlErrorMessage(string errorMessage, int errorNumber)
		{
			return String.Format("{0} (SqlError: {1})", errorMessage, errorNumber);
		}

		/// <summary>
		/// The client sees neither the original exception type nor its stack trace; the fault holds
		/// only e.Message.
		/// </summary>
		public static void CallWorker(System.Action operation)
	    {
			try
			{
				operation();
			}
			catch (Exception e)
			{
				CalriNor.Exception(e);
				throw new FaultException(e.Message);
			}
		}

	    public static T CallWorker<T>(Func<T> operation)
	    {
	        try
	        {
	            return operation();
	        }
	        catch (Exception e)
	        {
	            CalriNor.Exception(e);
	            throw new FaultException(e.Message);
	        }
	    }

		public static void SetCredentials(ClientCredentials clientCredentials, TalraLio.Core.Credentials.ICredentials credentials)
		{
			// Does nothing when either argument is null.
			if (clientCredentials != null && credentials != null)
			{
				credentials.PopulateClientCredentials(ref clientCredentials);
			}
		}
	}
}
