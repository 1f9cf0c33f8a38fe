// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Autodesk.Revit.DB
{
    /// <summary>A shared parameter file: tab-separated GROUP and PARAM lines under their header lines.</summary>
    public class DefinitionFile
    {
        internal DefinitionFile(string filename)
        {
            Filename = filename;
            Groups = new DefinitionGroups(this);
            var groups = new Dictionary<string, DefinitionGroup>();
            foreach (string line in File.ReadAllLines(filename, Encoding.Unicode))
            {
                string[] fields = line.Split('\t');
                if (fields[0] == "GROUP" && fields.Length >= 3)
                {
                    var group = new DefinitionGroup(this, int.Parse(fields[1]), fields[2]);
                    Groups.Items.Add(group);
                    groups[fields[1]] = group;
                }
                else if (fields[0] == "PARAM" && fields.Length >= 8 && groups.TryGetValue(fields[5], out var owner))
                {
                    Enum.TryParse(fields[3], true, out ParameterType type);
                    owner.Definitions.Items.Add(new ExternalDefinition(owner, fields[2], type, Guid.Parse(fields[1]), fields[6] == "1", fields[7]));
                }
            }
        }

        public string Filename { get; }
        public DefinitionGroups Groups { get; }

        internal void Save()
        {
            var lines = new List<string>
            {
                "# This is a Revit shared parameter file.",
                "# Do not edit manually.",
                "*META\tVERSION\tMINVERSION",
                "META\t2\t1",
                "*GROUP\tID\tNAME"
            };
            lines.AddRange(Groups.Items.Select(g => "GROUP\t" + g.Id + "\t" + g.Name));
            lines.Add("*PARAM\tGUID\tNAME\tDATATYPE\tDATACATEGORY\tGROUP\tVISIBLE\tDESCRIPTION\tUSERMODIFIABLE");
            foreach (DefinitionGroup group in Groups.Items)
                lines.AddRange(group.Definitions.Items.Select(d => string.Join("\t", "PARAM", d.GUID.ToString(), d.Name, d.ParameterType.ToString().ToUpperInvariant(), "", group.Id.ToString(), d.Visible ? "1" : "0", d.Description, "1")));
            File.WriteAllLines(Filename, lines, Encoding.Unicode);
        }
    }
}
