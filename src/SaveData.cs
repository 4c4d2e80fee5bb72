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
    /// Parallel lists stand in for a dictionary, since JsonUtility cannot serialize dictionaries;
    /// index i of each list belongs together.
    /// </summary>
    public List<string> managerKeys = new List<string>();
    public List<string> managerPayloads = new List<string>();
}
