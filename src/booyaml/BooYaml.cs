/*
 * Loads a YAML file with YamlDotNet and turns its first document into Boo values: mappings become
 * PrettyHash, sequences become Boo lists and scalars become strings. Parse reads the file and
 * passes the root node to ParseNode, which recurses through children. PrettyHash only changes
 * printing.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using YamlDotNet.RepresentationModel;

namespace BooYaml
{
	[System.Serializable]
	public class PrettyHash : Boo.Lang.Hash
	{
		public PrettyHash()
		{
		}
		
		public override string ToString()
		{
			var items = new List();
			foreach (DictionaryEntry item in this)
			{
				items.Add(item.Key + ": " + item.Value.ToString());
			}
			// Entries are joined by commas inside braces, so a hash mapping a to 1 prints as {a:
			// 1}.
			return new StringBuilder("{").Append(items.Join(",")).Append("}").ToString();
		}
	}

	[System.Serializable]
	public class Yaml
	{
		public Yaml()
		{
		}
		
		[Boo.Lang.DuckTyped]
		public static object Parse(string path)
		{
			string input = File.ReadAllText (path);
			YamlDotNet.RepresentationModel.YamlStream stream = new YamlDotNet.RepresentationModel.YamlStream();
			stream.Load(new StringReader (input));
			// Only the first document of the stream is converted; any later documents are dropped.
			return ParseNode (stream.Documents[0].RootNode);
		}
		
		[Boo.Lang.DuckTyped]
		public static object ParseNode(YamlDotNet.RepresentationModel.YamlNode inNode)
		{
			object result = null;
			if (inNode is YamlDotNet.RepresentationModel.YamlMappingNode)
			{
				var myHash = new PrettyHash();
				foreach (KeyValuePair<YamlDotNet.RepresentationModel.YamlNode, YamlDotNet.RepresentationModel.YamlNode> entry in (inNode as YamlDotNet.RepresentationModel.YamlMappingNode))
				{
					// Keys are converted recursively too, so a complex key becomes a hash or list.
					myHash[ParseNode(entry.Key)] = ParseNode(entry.Value);
				}
				result = myHash;
			}
			else
			{
				if (inNode is YamlDotNet.RepresentationModel.YamlSequenceNode)
				{
					var myList = new List();
					foreach (YamlDotNet.RepresentationModel.YamlNode node in (inNode as YamlDotNet.RepresentationModel.YamlSequenceNode))
					{
						myList.Add(ParseNode(node));
					}
					result = myList;
				}
				else
				{
					if (inNode is YamlDotNet.RepresentationModel.YamlScalarNode)
					{
						// Scalars are not converted to numbers or booleans, so 42 comes back as
						// "42".
						result = (inNode as YamlDotNet.RepresentationModel.YamlScalarNode).Value;
					}
					else
					{
						throw new System.Exception(new StringBuilder("what am I? ").Append(typeof(YamlDotNet.RepresentationModel.YamlNode)).ToString());
					}
				}
			}
			return result;
		}
	}
}
