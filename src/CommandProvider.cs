/*
 * Maps a small set of logging command names to call strings, each naming an assembly path, a type
 * and a stored procedure, for callers using the IDbCommands interface. The assembly path is
 * resolved through PathRegistrar each time a string is built.
 */
using System;

using Sage.Data.AOF;

namespace Sage.LS1.Logging
{
	public class CommandProvider : IDbCommands
	{
        /// <summary>
        /// Resolved on every access rather than cached, so each matched Command call goes through
        /// ResolveUrl again.
        /// </summary>
        private string DefaultAssembly { get { return Sage.Configuration.PathRegistrar.ResolveUrl(this._defaultAssembly); } }
        /// <summary>
		/// Default assembly for command provider.
		/// </summary>
		private readonly string _defaultAssembly = "tsPath://Shared/Sage.STO.LoggingStoredProcedures.dll";
		private string DefaultType
		{
			get { return this._defaultType; }
		}
		/// <summary>
		/// Default type for command provider.
		/// </summary>
		private readonly string _defaultType = "Sage.STO.Logging.StoredProcedures";

		public CommandProvider()
		{
		}

        /// <summary>
        /// Get an embedded command name in response to the request for the command.
        /// </summary>
        /// <param name="commandName">String name of the command.</param>
        public string Command(string commandName)
        {
            // Stays empty when no case matches, so unknown or null names return an empty string
            // instead of throwing.
            string commandText = string.Empty;

            switch (commandName)
            {
                case "AllQXMRows":
                    // Yields "call <resolved
                    // path>;Sage.STO.Logging.StoredProcedures;spGetAllQXMLogs
                    // [!String:@WhereClause]", with the bracketed text copied through literally.
                    commandText = string.Format("call {0};{1};spGetAllQXMLogs [!String:@WhereClause]", this.DefaultAssembly, this.DefaultType);
                    break;
                case "AllQLMRows":
                    commandText = string.Format("call {0};{1};spGetAllQLMLogs [!String:@WhereClause]", this.DefaultAssembly, this.DefaultType);
                    break;
                case "AllQLMIDs":
                    commandText = string.Format("call {0};{1};spGetAllQLMLogIDs", this.DefaultAssembly, this.DefaultType);
                    break;
                case "QXMCount":
                    commandText = string.Format("call {0};{1};spGetCountAllOldQXMLogs", this.DefaultAssembly, this.DefaultType);
                    break;
                case "QXMDeleteAll":
                    commandText = string.Format("call {0};{1};spDeleteAllQXMLogs", this.DefaultAssembly, this.DefaultType);
                    break;
            }

            return commandText;

        }

	}
}
