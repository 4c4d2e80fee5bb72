/*
 * Builds a name by picking one random entry from each of three word groups in order, optionally
 * separated by spaces; a null artifact gives "UNKNOWN".
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class NameGenerator
{
    public static string Generate(NameArtifact Artifact)
    {
        if (Artifact == null) return "UNKNOWN";
        string name = "";
        void AppendGroup(List<string> group)
        {
            if (group == null || group.Count == 0) return;

            // The integer Range excludes its upper bound, so the index is always 0 to Count - 1.
            string pick = group[UnityEngine.Random.Range(0, group.Count)];
            // A space goes only between picks; empty groups add nothing, so they leave no stray
            // spaces. If every group is empty, the name is "".
            if (Artifact.useSpaces && name.Length > 0) name += " ";
            name += pick;
        }

        AppendGroup(Artifact.group1);
        AppendGroup(Artifact.group2);
        AppendGroup(Artifact.group3);

        return name;
    }
}
