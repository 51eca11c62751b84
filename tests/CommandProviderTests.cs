/*
 * Tests CommandProvider through IDbCommands: known names give a call string whose assembly path is
 * resolved under TSPATH, unknown names give an empty string, and a TSPATH change is seen on the
 * next call. TSPATH is process-wide, so each test that reads it sets it first.
 */
using System;
using Sage.Data.AOF;
using Xunit;

namespace Sage.LS1.Logging.Tests
{
	public class CommandProviderTests
	{
		/// <summary>
		/// Expected prefix with TSPATH at /srv/ts: the path registrar joins that root with the
		/// Shared/... part.
		/// </summary>
		private const string Call = "call /srv/ts/Shared/Sage.STO.LoggingStoredProcedures.dll;Sage.STO.Logging.StoredProcedures;";

		[Fact]
		public void EachCommandNameGivesItsCallWithTheAssemblyResolvedUnderTsPath()
		{
			Environment.SetEnvironmentVariable("TSPATH", "/srv/ts");
			IDbCommands commands = new CommandProvider();
			Assert.Equal(Call + "spGetAllQXMLogs [!String:@WhereClause]", commands.Command("AllQXMRows"));
			Assert.Equal(Call + "spGetAllQLMLogs [!String:@WhereClause]", commands.Command("AllQLMRows"));
			Assert.Equal(Call + "spGetAllQLMLogIDs", commands.Command("AllQLMIDs"));
			Assert.Equal(Call + "spGetCountAllOldQXMLogs", commands.Command("QXMCount"));
			Assert.Equal(Call + "spDeleteAllQXMLogs", commands.Command("QXMDeleteAll"));
		}

		[Fact]
		public void UnknownNameGivesAnEmptyString()
		{
			IDbCommands commands = new CommandProvider();
			Assert.Equal(string.Empty, commands.Command("NoSuchCommand"));
		}

		[Fact]
		public void ChangeOfTsPathReachesTheNextCommand()
		{
			// The provider is built before TSPATH is set, so the path must be read when Command
			// runs, not at construction.
			IDbCommands commands = new CommandProvider();
			Environment.SetEnvironmentVariable("TSPATH", "/srv/one");
			Assert.StartsWith("call /srv/one/Shared/", commands.Command("QXMCount"));
			Environment.SetEnvironmentVariable("TSPATH", "/srv/two");
			Assert.StartsWith("call /srv/two/Shared/", commands.Command("QXMCount"));
		}
	}
}
