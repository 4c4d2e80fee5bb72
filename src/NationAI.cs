/*
 * Keeps a relation score for each pair of nations and an unrest score for each province, both in
 * dictionaries keyed by id. TickAISystem runs the diplomacy pass and then the stability pass. The
 * diplomacy pass drifts each pair toward a target built from species and border distance. It pins
 * pairs at war at -100 and declares war once a score falls to -85. The stability pass raises
 * unrest from nation size and distance to the capital, and may start one revolution per nation per
 * tick. A revolution creates a rebel nation, moves provinces to it and declares war. The save
 * methods flatten both dictionaries into lists, and LoadData rebuilds them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The strategic brain of the nations.
/// Drifts pairwise relations by culture and proximity, declares wars on breakdown,
/// and tracks provincial unrest that can spark cascading border rebellions.
/// </summary>
public class NationAI
{
    // --- INTERNAL DATA STRUCTURES FOR DIPLOMACY ---
    private Dictionary<(int, int), float> relationsMatrix = new Dictionary<(int, int), float>();
    /// <summary>
    /// Unrest per province id, kept in 0..100 by SetProvinceUnrest; an id with no entry reads as 0.
    /// </summary>
    private Dictionary<int, float> provinceUnrestTable = new Dictionary<int, float>();

    private (int, int) GetMatrixKey(int idA, int idB)
    {
        // Puts the smaller id first, so (7,3) and (3,7) share the key (3,7) and one stored value
        // serves both directions.
        return idA < idB ? (idA, idB) : (idB, idA);
    }

    public float GetRelations(int nationIdA, int nationIdB)
    {
        // A nation with itself always reads 100 and is never stored; a pair with no entry reads 0,
        // which is neutral.
        if (nationIdA == nationIdB) return 100f;
        var key = GetMatrixKey(nationIdA, nationIdB);
        return relationsMatrix.TryGetValue(key, out float val) ? val : 0f;
    }

    public void SetRelations(int nationIdA, int nationIdB, float val)
    {
        if (nationIdA == nationIdB) return;
        // Clamped to -100..100, so a value of 130 is stored as 100.
        relationsMatrix[GetMatrixKey(nationIdA, nationIdB)] = Mathf.Clamp(val, -100f, 100f);
    }

    public float GetProvinceUnrest(int provinceId)
    {
        return provinceUnrestTable.TryGetValue(provinceId, out float val) ? val : 0f;
    }

    public void SetProvinceUnrest(int provinceId, float val)
    {
        // Clamped to 0..100, so the recovery step of -1.2 can't push a value below 0.
        provinceUnrestTable[provinceId] = Mathf.Clamp(val, 0f, 100f);
    }

    public void Clear()
    {
        relationsMatrix.Clear();
        provinceUnrestTable.Clear();
    }

    // --- GEOPOLITICAL AI TICK LOOP ---
    public void TickAISystem(NationManager manager)
    {
        UpdateDiplomaticMatrices(manager);
        EvaluateProvincialStability(manager);
    }

    private void UpdateDiplomaticMatrices(NationManager manager)
    {
        var liveNations = manager.nations;
        // With fewer than two nations there are no pairs to compare.
        if (liveNations.Count < 2) return;

        for (int i = 0; i < liveNations.Count; i++)
        {
            // Starting j at i+1 visits each unordered pair once: 4 nations give 6 pairs.
            for (int j = i + 1; j < liveNations.Count; j++)
            {
                Nation nA = liveNations[i];
                Nation nB = liveNations[j];

                // Active Wars lock relations permanently at Hate (-100)
                if (manager.activeWars.Exists(w => w.IsParticipant(nA) && w.IsParticipant(nB)))
                {
                    // Pairs already at war stay pinned at -100 and skip both the drift and the
                    // breakdown check below.
                    SetRelations(nA.id, nB.id, -100f);
                    continue;
                }

                float currentRel = GetRelations(nA.id, nB.id);
                // The target starts neutral; the species and distance terms are added to it below.
                float targetRel = 0f;

                // 1. CULTURAL & RACIAL BIAS RULES
                if (!string.IsNullOrEmpty(nA.species?.Artifact.displayName) && !string.IsNullOrEmpty(nB.species?.Artifact.displayName))
                {
                    // The species bias applies only when both nations have a species with a display name. Same
                    // species adds +25; different species adds -20.
                    targetRel += (nA.species == nB.species) ? 25f : -20f;
                }

                // 2. GEOGRAPHIC PROXIMITY VECTORING
                float minDistance = float.MaxValue;
                // Finds the closest pair of province centers by brute force. If either nation has
                // no provinces, minDistance stays at float.MaxValue and falls into the distant
                // branch.
                foreach (var pA in nA.provinces)
                {
                    Vector3Int centerA = pA.GetCenterTile();
                    foreach (var pB in nB.provinces)
                    {
                        float dist = Vector3Int.Distance(centerA, pB.GetCenterTile());
                        if (dist < minDistance) minDistance = dist;
                    }
                }

                // Closer than 12 tiles subtracts 35, so same-species neighbours aim for 25-35 =
                // -10. Beyond 45 tiles the target is pulled 15 toward zero, so +25 becomes 10 and
                // -20 becomes -5. Between 12 and 45 tiles there is no distance term.
                if (minDistance < 12f) targetRel -= 35f;      // High tension: land border disputes
                else if (minDistance > 45f)
                {
                    // Distant nations slowly drift back to neutral without direct conflict
                    targetRel = Mathf.MoveTowards(targetRel, 0f, 15f);
                }

                // Smoothly drift towards target
                currentRel = Mathf.MoveTowards(currentRel, targetRel, 2.5f);
                // The score moves at most 2.5 per tick. The lowest target is -55, so drift alone
                // never carries a score from above -85 down to it. The trigger below fires for
                // scores that are already that low. For example, a pair left at -100 climbs -97.5,
                // -95 … -85, staying at the threshold for six ticks.
                SetRelations(nA.id, nB.id, currentRel);

                // 3. CATASTROPHIC BREAKDOWN TRIGGER
                if (currentRel <= -85f)
                {
                    // When the wars toggle is off, the drifted score is still saved but no war is
                    // declared.
                    if (!ButtonToggles.IsActive("wars")) continue;
                    EventUI.Instance.AddEvent($"[DIPLOMACY] Geopolitical breakdown between {nA.name} and {nB.name} ({currentRel:F1} score). Initiating hostilities.");
                    manager.DeclareWar(nA, nB);
                }
            }
        }
    }

    private void EvaluateProvincialStability(NationManager manager)
    {
        // Works on a copy because InstigateRevolution adds rebel nations to manager.nations; new
        // rebels are first evaluated on the next tick.
        var liveNations = new List<Nation>(manager.nations);
        foreach (var liege in liveNations)
        {
            if (liege.provinces == null || liege.provinces.Count == 0) continue;

            // Copied because a revolution removes provinces from liege.provinces while this loop
            // runs.
            var provincesCopy = new List<Province>(liege.provinces);
            // The first listed province serves as the capital; its own distance term is 0.
            Province capital = provincesCopy[0];

            foreach (var border in provincesCopy)
            {
                float unrest = GetProvinceUnrest(border.id);

                // Increase unrest chance if nation stretched over large overseas territories
                if (liege.provinces.Count > 3) unrest += (liege.provinces.Count - 3) * 0.8f;

                // Distance penalty from capital
                float distFromCap = Vector3Int.Distance(border.GetCenterTile(), capital.GetCenterTile());
                // Example: in a 6-province nation, a province 50 tiles from the capital gains 2.4
                // from size and 3.0 from distance, then loses 1.2 in recovery, for a net +4.2 per
                // tick.
                unrest += distFromCap * 0.06f;

                // Stability recovery tick
                unrest -= 1.2f;
                // The stored value is clamped, but the revolt check below uses the unclamped local
                // value.
                SetProvinceUnrest(border.id, unrest);

                // DECLARE REVOLT
                if (unrest > 75f)
                {
                    // Each point above 75 adds 0.6%: unrest 90 gives 9% and 100 gives 15% per
                    // tick.
                    float rebelChance = (unrest - 75f) * 0.006f;
                    if (Random.value < rebelChance)
                    {
                        InstigateRevolution(border, liege, manager);
                        // Stops scanning this nation's provinces once a revolt fires.
                        break; // Only one major rebellion pulse per nation per tick
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fire-once rebellion event: the flashpoint breaks away and nearby unstable provinces may follow.
    /// </summary>
    private void InstigateRevolution(Province flashpoint, Nation liege, NationManager manager)
    {
        // With rebellions toggled off, nothing changes and the province keeps its high unrest.
        if (!ButtonToggles.IsActive("rebellions")) return;

        EventUI.Instance.AddEvent($"[REBELLION] Regional systemic collapse in {flashpoint.name} (Unrest: {GetProvinceUnrest(flashpoint.id):F1}) sparked an organized independence movement against {liege.name}!");

        // Choose leader profile
        Agent leader = flashpoint.population.Count > 0 ? flashpoint.population[0] : null;

        // Random hue, saturation 0.75–1 and brightness 0.6–0.95 for the rebel nation.
        Color rebelColor = Random.ColorHSV(0f, 1f, 0.75f, 1f, 0.6f, 0.95f);
        // The leader is the first resident if there is one, otherwise null; the species is copied
        // only when a leader exists.
        Nation rebelNation = new Nation(manager.IncrementNextNationId(), flashpoint.name + " Separatists", leader, rebelColor);
        if (leader != null) rebelNation.species = leader.species;

        // Added to the manager before any provinces are transferred.
        manager.nations.Add(rebelNation);

        // Transfer the flashpoint province
        var remainingLiegeProvinces = liege.provinces.Where(p => p != flashpoint).ToList();
        // The cascade list is built before this transfer, so it excludes the flashpoint.
        ReallocateProvincialSovereignty(flashpoint, liege, rebelNation, rebelColor);

        // Reset unrest of the flashpoint province
        SetProvinceUnrest(flashpoint.id, 0f);

        // Cascade distances are measured from the flashpoint's center tile.
        Vector3Int flashCenterCell = flashpoint.GetCenterTile();

        // Secessionist Cascade: only adjacent highly-unstable provinces with a slim 65% chance to join!
        foreach (var border in remainingLiegeProvinces)
        {
            // Provinces already processed this tick hold their freshly stored unrest; the rest
            // still hold last tick's value.
            float unrest = GetProvinceUnrest(border.id);
            float distToFlashpoint = Vector3Int.Distance(flashCenterCell, border.GetCenterTile());

            // Each nearby province joins only if all three checks pass: unrest above 50, within 22
            // tiles of the flashpoint, and a 65% roll.
            if (unrest > 50f && distToFlashpoint < 22f && Random.value < 0.65f)
            {
                EventUI.Instance.AddEvent($"[REBELLION CASCADE] Secessionist messaging resonated in neighboring {border.name}! Joining the breakaway front.");
                ReallocateProvincialSovereignty(border, liege, rebelNation, rebelColor);
                // Provinces that join reset to 15 unrest, not to 0 like the flashpoint.
                SetProvinceUnrest(border.id, 15f);
            }
        }

        NationUI.Instance.RegisterNation(rebelNation);
        // The rebel nation is declared the attacker against its former liege.
        manager.DeclareWar(rebelNation, liege);
    }

    private void ReallocateProvincialSovereignty(Province target, Nation oldSovereign, Nation newSovereign, Color assetColor)
    {
        // Removing from the old list and adding to the new one keeps the province in exactly one
        // of these two lists.
        oldSovereign.provinces.Remove(target);
        target.nation = newSovereign;
        newSovereign.provinces.Add(target);

        foreach (var cell in target.claimedTiles)
        {
            // Repaints every claimed tile with the new owner's color.
            NationGrid.Instance.PaintTile(cell, assetColor);
        }
    }

    // --- SAVE DATA SERIALIZERS ---
    public List<RelationshipSaveData> SaveRelationships()
    {
        // One entry per stored pair, with the smaller id in nationIdA.
        var list = new List<RelationshipSaveData>();
        foreach (var kvp in relationsMatrix)
        {
            list.Add(new RelationshipSaveData { nationIdA = kvp.Key.Item1, nationIdB = kvp.Key.Item2, relationValue = kvp.Value });
        }
        return list;
    }

    public List<ProvinceUnrestSaveData> SaveUnrest()
    {
        var list = new List<ProvinceUnrestSaveData>();
        foreach (var kvp in provinceUnrestTable)
        {
            list.Add(new ProvinceUnrestSaveData { provinceRefId = kvp.Key, unrestValue = kvp.Value });
        }
        return list;
    }

    public void LoadData(List<RelationshipSaveData> relData, List<ProvinceUnrestSaveData> unrestData)
    {
        // Clearing first makes loaded data replace the current state rather than merge into it.
        Clear();
        if (relData != null)
        {
            // Keys are stored exactly as given; entries written by SaveRelationships already have
            // the smaller id first, which GetMatrixKey expects.
            foreach (var r in relData) relationsMatrix[(r.nationIdA, r.nationIdB)] = r.relationValue;
        }
        if (unrestData != null)
        {
            foreach (var u in unrestData) provinceUnrestTable[u.provinceRefId] = u.unrestValue;
        }
    }
}
