/*
 * Declares the serializable shapes written to and read from the save file. MasterSaveWrapper holds
 * the date plus each manager's own JSON payload. The per-manager classes describe those payloads.
 * Records point at each other through refId numbers from SaveContext rather than direct
 * references, so links survive serialization and can be rebuilt once every object exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class GameSaveData
{
    public CalendaData calenda;
    public List<AgentSaveData> agents = new();
    public List<NationSaveData> nations = new();
    public List<ProvinceSaveData> provinces = new();
    public List<BuildingSaveData> buildings = new();
    public List<TreeSaveData> trees = new();
}

[Serializable]
public class CalendaData
{
    public int year, month, day;
}

[Serializable]
public class MasterSaveWrapper
{
    public int year;
    public int month;
    public int day;
    /// <summary>
    /// managerKeys and managerPayloads are parallel lists: the payload at index i belongs to the
    /// manager named at index i. Both must be appended together and kept the same length.
    /// JsonUtility cannot write Dictionary fields, so the pair of lists carries this mapping.
    /// </summary>
    public List<string> managerKeys = new List<string>();
    public List<string> managerPayloads = new List<string>();
}

[Serializable]
public class AgentManagerSaveData
{
    public List<AgentSaveData> agents;
}

[Serializable]
public class AgentSaveData
{
    /// <summary>
    /// This is the SaveContext id; other records point at this agent through it.
    /// </summary>
    public int refId;
    public string artifactId;
    public AIBlackboard blackboard;
    public Vector3 position;
    public int health;
    public bool isBaby;
    public bool isEgg;
    /// <summary>
    /// This is a SaveContext ref id, where 0 means the agent had no province when saved.
    /// </summary>
    public int provinceRefId;
}

[Serializable]
public class NationManagerSaveData
{
    public int nextNationId;
    public int nextProvinceId;
    public int nextWarId;
    public List<NationSaveData> nations;
    public List<ProvinceSaveData> provinces;
    public List<WarSaveData> activeWars;
    public List<RelationshipSaveData> aiRelationships;
    public List<ProvinceUnrestSaveData> aiProvinceUnrest;
}

[Serializable]
public class NationSaveData
{
    public int refId;
    /// <summary>
    /// id is kept apart from refId, which is only the cross-reference number for this save.
    /// </summary>
    public int id;
    public string name;
    public Color color;
    /// <summary>
    /// This is 0 when the nation had no leader, matching SaveContext's null id.
    /// </summary>
    public int leaderAgentRefId;
    public List<int> provinceRefIds;
}

[Serializable]
public class ProvinceSaveData
{
    public int refId;
    public int id;
    public string name;
    public int nationRefId;
    public List<Vector3Int> claimedTiles;
    public List<int> populationAgentRefIds;
    public List<InventoryItemSaveData> inventory;
    public List<Vector3Int> buildingCells; // the campfire and the planner's buildings
}

[Serializable]
public class InventoryItemSaveData
{
    public string itemId;
    public int amount;
}

[Serializable]
public class WarSaveData
{
    public int refId;
    public int id;
    public string warName;
    public int primaryAttackerRefId;
    public int primaryDefenderRefId;
    public List<int> attackerRefIds;
    public List<int> defenderRefIds;
}

[Serializable]
public class BuildingManagerSaveData
{
    public List<BuildingSaveData> buildings;
}

[Serializable]
public class BuildingSaveData
{
    public string artifactId;
    public Vector3Int cellPos;
}

[Serializable]
public class TreeManagerSaveData
{
    public List<TreeSaveData> savedTrees;
}

[Serializable]
public class TreeSaveData
{
    public string artifactId;
    public int health;
    public Vector3Int cellPosition;
    /// <summary>
    /// This is 0 when no agent was chopping the tree.
    /// </summary>
    public int currentChopperAgentRefId;
}

[Serializable]
public class ResourceDropManagerSaveData
{
    public List<ResourceDropSaveData> savedDrops;
}

[Serializable]
public class ResourceDropSaveData
{
    public string itemId;
    public Vector3 position;
}

[Serializable]
public class SpeciesManagerSaveData
{
    public List<string> activeSpeciesArtifactIds;
}
