// Stand-in for the hosting data framework's interface, which no registry serves: only the member that CommandProvider implements.
namespace Sage.Data.AOF
{
	public interface IDbCommands
	{
		string Command(string commandName);
	}
}
