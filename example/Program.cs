/*
 * Parses the file named by the first argument and prints the result.
 */
namespace BooYaml.Example
{
	public class Program
	{
		public static void Main(string[] args)
		{
			System.Console.WriteLine(Yaml.Parse(args[0]));
		}
	}
}
