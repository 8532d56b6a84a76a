/*
 * Checks Yaml.Parse by writing YAML text to a temporary file, parsing it, then inspecting nested
 * maps, lists and printed output.
 */
using System.IO;
using Xunit;

namespace BooYaml.Tests
{
	public class YamlTests
	{
		static object ParseText(string text)
		{
			string path = Path.GetTempFileName();
			try
			{
				File.WriteAllText(path, text);
				return Yaml.Parse(path);
			}
			finally
			{
				// Runs in finally, so the temporary file is removed even when parsing throws.
				File.Delete(path);
			}
		}

		[Fact]
		public void ParseReadsNestedData()
		{
			var data = Assert.IsType<PrettyHash>(ParseText("name: demo\nowner:\n  id: 7\ntags:\n  - a\n  - b\n"));
			Assert.Equal("demo", data["name"]);
			// Scalars come back as strings: 7 is read as "7".
			Assert.Equal("7", Assert.IsType<PrettyHash>(data["owner"])["id"]);
			Assert.Equal(new object[] { "a", "b" }, Assert.IsType<Boo.Lang.List>(data["tags"]).ToArray());
		}

		[Fact]
		public void ToStringPrintsNestedValues()
		{
			string text = ParseText("a: 1\nb:\n  c: 2\n").ToString();
			// Either key order passes.
			Assert.Contains(text, new[] { "{a: 1,b: {c: 2}}", "{b: {c: 2},a: 1}" });
		}
	}
}
