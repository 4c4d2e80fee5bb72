/*
 * Keeps the world's nations, their provinces and the wars between them, and drives them from the
 * calendar. A daily tick grows provinces and collapses nations left with nothing. A monthly tick
 * runs each province's city and item planners, the nation AI and tax collection. Founding,
 * splitting, annexing and abandoning keep each nation's province list, the NationGrid claims and
 * the UI registrations in step. Saving flattens everything into one JSON record joined by
 * SaveContext ref ids, and loading rebuilds it in two passes: LoadInstantiate creates bare
 * objects, then LoadResolve links them.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class NationManager : InfiniteManager
{
    /// <summary>
    /// Counters for the next nation, province and war id. Each is read and then incremented when an
    /// object is created. SaveData stores them, so ids handed out after a load continue from the
    /// saved values.
    /// </summary>
    private int nextNationId = 1;
    private int nextProvinceId = 1;
    private int nextWarId = 1;

    /// <summary>
    /// Live nations, walked by every tick and by saving. AbandonNation removes entries, which is
    /// why the daily tick walks this list backwards.
    /// </summary>
    public List<Nation> nations = new List<Nation>();
    /// <summary>
    /// Wars in progress. EndWar removes a war from this list, and DeclareWar searches it so the
    /// same primary pair does not get a second war.
    /// </summary>
    public List<War> activeWars = new List<War>();
    
    /// <summary>
    /// Ticked once a month after the planners; its relationships and unrest are saved and restored
    /// together with the nation data.
    /// </summary>
    private NationAI aiSystem = new NationAI();

    /// <summary>
    /// Hooks the manager to the calendar. Cleanup removes exactly these three handlers, so any
    /// handler added here must also be removed there.
    /// </summary>
    public override void Init()
    {
        Calenda.OnDayChanged += TickAllProvincesExpansion;

        Calenda.OnMonthChanged += TickPlannersAndAI;

        Calenda.OnMonthChanged += CollectTaxesCallback;
    }

    public override void Cleanup()
    {
        Calenda.OnDayChanged -= TickAllProvincesExpansion;

        Calenda.OnMonthChanged -= TickPlannersAndAI;

        Calenda.OnMonthChanged -= CollectTaxesCallback;
    }

    /// <summary>
    /// Increment and return the next expected nation id.
    /// Pretty much just a give me a next nation id without giving away data.
    /// </summary>
    /// <returns>Expected nation id</returns>
    public int IncrementNextNationId() { return nextNationId++; }

    #region warfare

    /// <summary>
    /// Returns null when a nation declares war on itself. When the two already face each other as
    /// primary attacker and defender, in either order, it returns that existing war instead of a
    /// new one. Only primary roles are compared, so a nation that merely joined as an ally does not
    /// block a new declaration.
    /// </summary>
    public War DeclareWar(Nation Nation1, Nation Nation2)
    {
        if (Nation1 == Nation2)
        {
            Debug.LogWarning("Are you fucking stupid?");
            return null;
        }

        for (int w = 0; w < activeWars.Count; w++) {
            if ((activeWars[w].primaryAttacker == Nation1 && activeWars[w].primaryDefender == Nation2) ||
                (activeWars[w].primaryAttacker == Nation2 && activeWars[w].primaryDefender == Nation1))
            {
                Debug.LogWarning($"A war between {Nation1.name} and {Nation2.name} is already ongoing.");
                return activeWars[w];
            }
        }

        // The id comes from nextWarId: with the counter at 3, this war gets id 3 and the next one
        // gets 4.
        War newWar = new War(nextWarId++, Nation1, Nation2);
        activeWars.Add(newWar);
        
        EventUI.Instance.AddEvent($"WAR DECLARED: {newWar.warName}");
        return newWar;
    }

    // Handles adding allies to ongoing wars.
    public void JoinWar(Nation Nation, War War, WarSide Side)
    {
        // A nation already on either side is ignored, so this call cannot add a nation twice or to
        // both sides. A side other than Attacker or Defender adds nothing.
        if (War.IsParticipant(Nation)) return;

        if (Side == WarSide.Attacker)
        {
            War.attackers.Add(Nation);
        }
        else if (Side == WarSide.Defender)
        {
            War.defenders.Add(Nation);
        }
    }

    /// <summary>
    /// Ending a war that is not in activeWars does nothing; the war object itself is left
    /// unchanged.
    /// </summary>
    public void EndWar(War war)
    {
        if (activeWars.Contains(war))
            activeWars.Remove(war);
    }

    #endregion

    /// <summary>
    /// Runs monthly and passes every province of every nation, in list order, to
    /// ProvinceTaxes.CollectMonthlyTaxes.
    /// </summary>
    private void CollectTaxesCallback()
    {
        for (int n = 0; n < this.nations.Count; n++) {
            var nation = this.nations[n];

            for (int p = 0; p < nation.provinces.Count; p++)
            {
                ProvinceTaxes.CollectMonthlyTaxes(nation.provinces[p]);
            }
        }
    }

    /// <summary>
    /// Calendar event to tick all provinces daily grind on expansion.
    /// </summary>
    private void TickAllProvincesExpansion()
    {
        // While SaveManager reports a load in progress, no expansion or abandonment happens.
        if (SaveManager.IsLoading) return;

        // Walks backwards because AbandonNation removes the current entry from this list; walking
        // forwards would skip the nation after each removed one.
        for (int n = nations.Count - 1; n >= 0; n--) {
            var nation = nations[n];

            // Ticks a snapshot of the province list, so provinces added or removed during an
            // expansion tick do not disturb this loop. New ones are first ticked the next day.
            var provlist = nation.provinces.ToList();
            for (int p = 0; p < provlist.Count; p++)
            {
                provlist[p].TickExpansion(1.0f);
            }

            // A nation with no provinces, or with only abandoned ones, collapses right after its
            // daily tick.
            if (nation.provinces.Count == 0 || nation.provinces.TrueForAll(p => p.IsAbandoned)) {
                AbandonNation(nation);
            }
        }
    }

    /// <summary>
    /// Monthly, each province's city planner and item planner advance by 1.0, and then the AI
    /// system runs once over the whole manager.
    /// </summary>
    private void TickPlannersAndAI()
    {
        for (int n = 0; n < nations.Count; n++) {
            var nation = nations[n];

            for (int p = 0; p < nation.provinces.Count; p++) {
                var province = nation.provinces[p];

                province.cityPlanner.Tick(1.0f);
                province.itemPlanner.Tick(1.0f);

            }
        }

        aiSystem.TickAISystem(this);
    }

    /// <summary>
    /// Instantly plants a new kingdom.
    /// </summary>
    public Nation FoundNation(Agent founder, string nationName)
    {
        // Returns null without creating anything when there is no founder or when the founder's
        // nation cell is already claimed.
        if (founder == null) return null;

        Vector3Int cell = NationGrid.Instance.WorldToNationCell(founder.position);
        cell.z = 0;

        if (NationGrid.Instance.IsClaimed(cell)) return null;

        // Hue is unrestricted, while saturation stays in 0.6–1 and value in 0.7–1, so founded
        // nations get strong, fairly bright colours.
        Color nationColor = UnityEngine.Random.ColorHSV(0f, 1f, 0.6f, 1f, 0.7f, 1f);
        Nation newNation = new Nation(nextNationId++, nationName, founder, nationColor);
        nations.Add(newNation);

        // The capital is named after the nation: "Avel" gives "Avel Heartland". The zeroed cell is
        // then claimed for it, and the founder is moved into it.
        Province capital = CreateProvince(newNation, $"{nationName} Heartland", founder);
        NationGrid.Instance.ClaimTile(cell, capital);
        founder.province = capital;

        // A campfire is placed on the capital's centre tile.
        Vector3Int spawnCell = capital.GetCenterTile();
        capital.SpawnCampfire(spawnCell);
        
        NationUI.Instance.RegisterNation(newNation);
        EventUI.Instance.AddEvent($"<color=#{ColorUtility.ToHtmlStringRGB(newNation.color)}>{newNation.name}</color> has been founded by {founder.agentName}.");
        return newNation;
    }

    /// <summary>
    /// Removes a nation completely: it posts the collapse event, takes the nation out of every war,
    /// releases the tiles of all its provinces, and unregisters it from the list and the UI. A null
    /// nation is ignored.
    /// </summary>
    public void AbandonNation(Nation nation)
    {
        if (nation == null) {
            return;
        }
        
        EventUI.Instance.AddEvent($"<color=#{ColorUtility.ToHtmlStringRGB(nation.color)}>{nation.name}</color> has collapsed.");

        // Walks backwards because EndWar can remove the current war from activeWars. A war whose
        // attacker or defender side becomes empty is ended, so a two-nation war ends as soon as
        // either nation collapses.
        for (int w = activeWars.Count - 1; w >= 0; w--) {
            if (activeWars[w].IsParticipant(nation)) {
                activeWars[w].attackers.Remove(nation);
                activeWars[w].defenders.Remove(nation);
                
                if (activeWars[w].attackers.Count == 0 || activeWars[w].defenders.Count == 0) {
                    EndWar(activeWars[w]);
                }
            }
        }

        foreach (Province province in nation.provinces) {
            // Iterates a copy of each province's tiles, so the live collection is not enumerated
            // while its tiles are released.
            foreach (Vector3Int tile in province.claimedTiles.ToList()) {
                NationGrid.Instance.UnclaimTile(tile);
            }
        }
        
        nations.Remove(nation);
        NationUI.Instance.UnregisterNation(nation);
    }

    /// <summary>
    /// Claims the founder's current nation cell for a new province of the nation and adds the
    /// province to the nation's list. It returns null if that cell is already claimed, and in that
    /// case no province id is used up.
    /// </summary>
    public Province CreateProvince(Nation nation, string name, Agent founder)
    {
        Vector3Int cell = NationGrid.Instance.WorldToNationCell(founder.position);
        if (NationGrid.Instance.IsClaimed(cell)) return null;

        Province newProvince = new Province(nextProvinceId++, name, nation, founder);
        NationGrid.Instance.ClaimTile(cell, newProvince);
        nation.provinces.Add(newProvince);

        EventUI.Instance.AddEvent($"{founder.agentName} established the province of {newProvince.name} for <color=#{ColorUtility.ToHtmlStringRGB(nation.color)}>{nation.name}</color>.");

        return newProvince;
    }

    /// <summary>
    /// Creates a new splintered province for a successor agent.
    /// </summary>
    public Province CreateSplitProvince(Province parentProvince, Agent founder, Vector3Int startingTile)
    {
        // Returns null if there is no parent province or no founder. The new province joins the
        // parent's nation and is named after the founder, for example "Mira's Province". It claims
        // the given starting tile, not the founder's cell.
        if (parentProvince == null || founder == null) return null;
        
        Nation parentNation = parentProvince.nation;
        string newProvinceName = $"{founder.agentName}'s Province";

        Province newProvince = new Province(nextProvinceId++, newProvinceName, parentNation, founder);
        parentNation.provinces.Add(newProvince);
        
        // The founder moves between provinces in this order so it is never listed in both at once;
        // the new province's constructor has already listed it.
        parentProvince.removeAgent(founder);
        founder.province = newProvince;

        // The tile is recorded in the province and on the grid, and then the campfire is placed on
        // it.
        newProvince.claimedTiles.Add(startingTile);
        NationGrid.Instance.ClaimTile(startingTile, newProvince);

        newProvince.SpawnCampfire(startingTile);

        EventUI.Instance.AddEvent($"{founder.agentName} split from {parentProvince.name} and formed the province of {newProvince.name}.");
        
        return newProvince;
    }

    /// <summary>
    /// Annexes a province from one nation to another
    /// </summary>
    public void AnnexProvince(Nation conqueror, Province province)
    {
        // Annexing a province to its current owner does nothing. Otherwise the province keeps its
        // tiles and grid claims, and only its owner and the tile colours change.
        if (province.nation == conqueror) return;
        
        Nation oldNation = province.nation;
        EventUI.Instance.AddEvent($"<color=#{ColorUtility.ToHtmlStringRGB(conqueror.color)}>{conqueror.name}</color> annexed {province.name} from <color=#{ColorUtility.ToHtmlStringRGB(oldNation.color)}>{oldNation.name}</color>.");
        
        oldNation.provinces.Remove(province);
        
        province.nation = conqueror;
        conqueror.provinces.Add(province);
        
        foreach (Vector3Int tile in province.claimedTiles) {
            NationGrid.Instance.PaintTile(tile, conqueror.color);
        }

        // A nation left without provinces is abandoned, which also removes it from its wars and
        // from the UI.
        if (oldNation.provinces.Count == 0) {
            AbandonNation(oldNation);
        }
    }

    #region serialization

    /// <summary>
    /// Gives each nation, each of its provinces and every war a ref id in the context. SaveData
    /// asks again for the same objects and writes the results as cross-references.
    /// </summary>
    public override void PreSave(SaveContext context)
    {
        for (int n = 0; n < nations.Count; n++) {
            var nation = nations[n];
            context.GetOrAssignId(nation);

            for (int p = 0; p < nation.provinces.Count; p++) {
                context.GetOrAssignId(nation.provinces[p]);
            }
        }

        for (int w = 0; w < activeWars.Count; w++) {
            context.GetOrAssignId(activeWars[w]);
        }
    }

    /// <summary>
    /// Builds one JSON record holding the id counters, the AI state, a flat list of provinces that
    /// each point back to their nation by ref id, nations that list their provinces' ref ids, and
    /// wars that list both sides by ref id.
    /// </summary>
    public override string SaveData(SaveContext context)
    {
        NationManagerSaveData data = new NationManagerSaveData();
        data.nextNationId = nextNationId;
        data.nextProvinceId = nextProvinceId;
        data.nextWarId = nextWarId;

        data.nations = new List<NationSaveData>();
        data.provinces = new List<ProvinceSaveData>();
        data.activeWars = new List<WarSaveData>();

        data.aiRelationships = aiSystem.SaveRelationships();
        data.aiProvinceUnrest = aiSystem.SaveUnrest();

        for (int n = 0; n < nations.Count; n++) {
            Nation nation = nations[n];
            
            NationSaveData ns = new NationSaveData();
            ns.refId = context.GetOrAssignId(nation);
            ns.id = nation.id;
            ns.name = nation.name;
            ns.color = nation.color;
            ns.leaderAgentRefId = context.GetOrAssignId(nation.leader);
            ns.provinceRefIds = new List<int>();

            for (int p = 0; p < nation.provinces.Count; p++) {
                Province prov = nation.provinces[p];
                ns.provinceRefIds.Add(context.GetOrAssignId(prov));
                
                ProvinceSaveData ps = new ProvinceSaveData();
                ps.refId = context.GetOrAssignId(prov);
                ps.id = prov.id;
                ps.name = prov.name;
                ps.nationRefId = context.GetOrAssignId(nation);
                ps.claimedTiles = new List<Vector3Int>(prov.claimedTiles);
                ps.populationAgentRefIds = new List<int>();
                ps.inventory = new List<InventoryItemSaveData>();
                // The campfire is appended to the planner's buildings and nulls are dropped, so
                // one list of cells covers both. LoadResolve sorts them apart again by artifact
                // id.
                ps.buildingCells = prov.cityPlanner.buildings.Append(prov.campfire).Where(b => b != null).Select(b => b.CellPosition).ToList();
                
                foreach (Agent agent in prov.population) {
                    int agentRef = context.GetOrAssignId(agent);
                    // Agents whose ref id comes back as 0 are left out of the saved population.
                    if (agentRef != 0) ps.populationAgentRefIds.Add(agentRef);
                }

                var items = prov.inventory.GetAllItems();
                if (items != null) {
                    foreach (var stack in items) {
                        // Only stacks with an artifact are saved, as item id and amount.
                        if (stack.Artifact != null) {
                            ps.inventory.Add(new InventoryItemSaveData { 
                                itemId = stack.Artifact.id, 
                                amount = stack.amount 
                            });
                        }
                    }
                }

                data.provinces.Add(ps);
            }

            data.nations.Add(ns);
        }

        for (int w = 0; w < activeWars.Count; w++) {
            War war = activeWars[w];
            
            WarSaveData wd = new WarSaveData();
            wd.refId = context.GetOrAssignId(war);
            wd.id = war.id;
            wd.warName = war.warName;
            wd.primaryAttackerRefId = context.GetOrAssignId(war.primaryAttacker);
            wd.primaryDefenderRefId = context.GetOrAssignId(war.primaryDefender);
            
            wd.attackerRefIds = war.attackers.Select(context.GetOrAssignId).ToList();
            wd.defenderRefIds = war.defenders.Select(context.GetOrAssignId).ToList();

            data.activeWars.Add(wd);
        }

        return JsonUtility.ToJson(data);
    }

    /// <summary>
    /// Empties all state before a load. Each nation is unregistered from the UI first, while the
    /// list still holds it, and the id counters are reset to 1 until LoadInstantiate sets them from
    /// the save.
    /// </summary>
    public override void ClearForLoad()
    {
        for (int i = 0; i < nations.Count; i++) {
            NationUI.Instance.UnregisterNation(nations[i]);
        }

        nations.Clear();
        activeWars.Clear();
        aiSystem.Clear();
        nextNationId = 1;
        nextProvinceId = 1;
        nextWarId = 1;
    }

    /// <summary>
    /// Holds the parsed save between LoadInstantiate and LoadResolve, so those two must run in that
    /// order. LoadResolve clears it at the end.
    /// </summary>
    private NationManagerSaveData _loadedDataCache;

    /// <summary>
    /// First load pass: creates nations, provinces and wars with their ids and names but no
    /// references, and registers each under its saved ref id so LoadResolve can find it. If the
    /// save has no nation list, nothing is loaded, not even the counters.
    /// </summary>
    public override void LoadInstantiate(SaveContext context, string jsonData)
    {
        _loadedDataCache = JsonUtility.FromJson<NationManagerSaveData>(jsonData);
        if (_loadedDataCache.nations == null) return;

        nextNationId = _loadedDataCache.nextNationId;
        nextProvinceId = _loadedDataCache.nextProvinceId;
        nextWarId = _loadedDataCache.nextWarId;

        foreach (var nData in _loadedDataCache.nations)
        {
            Nation n = new Nation(nData.id, nData.name, null, nData.color);
            nations.Add(n);
            context.RegisterLoadedObject(nData.refId, n);
        }

        foreach (var pData in _loadedDataCache.provinces)
        {
            // Provinces are not added to any nation here; LoadResolve attaches them through each
            // nation's provinceRefIds.
            Province p = new Province(pData.id, pData.name, null, null);
            context.RegisterLoadedObject(pData.refId, p);
        }

        if (_loadedDataCache.activeWars != null) {
            foreach (var wData in _loadedDataCache.activeWars) {
                War w = new War(wData.id, null, null);
                w.warName = wData.warName;
                activeWars.Add(w);
                context.RegisterLoadedObject(wData.refId, w);
            }
        }
    }

    /// <summary>
    /// Second load pass: links provinces to their nation, tiles, agents, inventory and buildings,
    /// then links nations to their leaders and provinces, then wars to their sides, and finally
    /// restores the AI. A ref the context cannot resolve is skipped and leaves a gap.
    /// </summary>
    public override void LoadResolve(SaveContext context)
    {
        if (_loadedDataCache.nations == null) return;

        foreach (var pData in _loadedDataCache.provinces)
        {
            Province p = context.GetObject<Province>(pData.refId);
            if (p != null)
            {
                p.nation = context.GetObject<Nation>(pData.nationRefId);
                
                if (pData.claimedTiles != null)
                {
                    foreach (var cell in pData.claimedTiles)
                    {
                        p.claimedTiles.Add(cell);
                        // Each tile goes back onto both the province and the NationGrid.
                        NationGrid.Instance.ClaimTile(cell, p);
                    }
                }

                if (pData.populationAgentRefIds != null)
                {
                    // The population is rebuilt from the saved list, replacing whatever the
                    // province already holds.
                    p.population.Clear();
                    foreach (var agentRef in pData.populationAgentRefIds)
                    {
                        Agent agent = context.GetObject<Agent>(agentRef);
                        if (agent != null)
                        {
                            p.population.Add(agent);
                            agent.province = p; // two-way link back to the province
                        }
                    }
                }

                if (pData.inventory != null) {
                    foreach (var itemSaveData in pData.inventory) {
                        ItemArtifact item = ArtifactManager.Instance.Get<ItemArtifact>(itemSaveData.itemId);
                        if (item != null) {
                            // Saved items whose artifact id no longer resolves are dropped.
                            p.inventory.Add(item, itemSaveData.amount);
                        }
                    }
                }

                // The buildings were placed by their own manager; the campfire is the province's.
                if (pData.buildingCells != null) {
                    foreach (var cell in pData.buildingCells) {
                        // Cells with no building are skipped. The building whose artifact id is
                        // "campfire" becomes the province campfire, and every other building goes
                        // to the city planner.
                        if (!InfiniteBox.Instance.Buildings.TryGetBuilding(cell, out var building)) continue;
                        if (building.Artifact.id == "campfire") p.campfire = building;
                        else p.cityPlanner.buildings.Add(building);
                    }
                }
            }
        }

        foreach (var nData in _loadedDataCache.nations)
        {
            Nation n = context.GetObject<Nation>(nData.refId);
            if (n != null)
            {
                n.leader = context.GetObject<Agent>(nData.leaderAgentRefId);
                // The nation's species follows its leader, and stays unset when the leader cannot
                // be resolved.
                if (n.leader != null) n.species = n.leader.species;

                if (nData.provinceRefIds != null)
                {
                    foreach (var provRef in nData.provinceRefIds)
                    {
                        Province p = context.GetObject<Province>(provRef);
                        if (p != null) n.provinces.Add(p);
                    }
                }

                NationUI.Instance.RegisterNation(n);
            }
        }

        if (_loadedDataCache.activeWars != null)
        {
            foreach (var wData in _loadedDataCache.activeWars)
            {
                War w = context.GetObject<War>(wData.refId);
                if (w != null) {
                    w.primaryAttacker = context.GetObject<Nation>(wData.primaryAttackerRefId);
                    w.primaryDefender = context.GetObject<Nation>(wData.primaryDefenderRefId);

                    // Both sides are cleared before they are filled, and nations that cannot be
                    // resolved are left out.
                    w.attackers.Clear();
                    foreach (var ref_ in wData.attackerRefIds) {
                        Nation atk = context.GetObject<Nation>(ref_);
                        if (atk != null) w.attackers.Add(atk);
                    }

                    w.defenders.Clear();
                    foreach (var ref_ in wData.defenderRefIds) {
                        Nation def = context.GetObject<Nation>(ref_);
                        if (def != null) w.defenders.Add(def);
                    }
                }
            }
        }
        
        // The AI state is restored last, after all nations and wars are linked.
        aiSystem.LoadData(_loadedDataCache.aiRelationships, _loadedDataCache.aiProvinceUnrest);

        // Drops the parsed save so it is not kept after loading.
        _loadedDataCache = default;
    }

    #endregion
}
