using System.Collections.Generic;

/// <summary>
/// Represents an active war between two nations, allowing for multiple allies to join each side.
/// </summary>
public class War
{
    public int id;
    public string warName;
    public Nation primaryAttacker;
    public Nation primaryDefender;

    // Using HashSet to prevent duplicate listings
    public HashSet<Nation> attackers = new HashSet<Nation>();
    public HashSet<Nation> defenders = new HashSet<Nation>();

    public War(int id, Nation attacker, Nation defender)
    {
        this.id = id;
        this.primaryAttacker = attacker;
        this.primaryDefender = defender;
        this.warName = $"{attacker?.name} war against {defender?.name}";

        // The primary nations are also members of the side sets, so IsParticipant sees them.
        attackers.Add(attacker);
        defenders.Add(defender);
    }

    /// <summary>
    /// Returns true if the given nation is fighting in this war.
    /// </summary>
    public bool IsParticipant(Nation nation)
    {
        // True for a nation on either side.
        return attackers.Contains(nation) || defenders.Contains(nation);
    }
}
