#:project ../src/Logging.csproj
using Sage.Data.AOF;
using Sage.LS1.Logging;

// Does the host's part: holds the provider as the data layer does and prints each named command's text.
IDbCommands commands = new CommandProvider();
foreach (string name in args)
{
	Console.WriteLine(string.Format("{0}: {1}", name, commands.Command(name)));
}
