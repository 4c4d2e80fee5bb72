#if MODDING_ENABLED
using UnityEngine;

public class ButtonLibrary : ArtifactLibrary
{
    public override int Priority => 10;

    public override void Register()
    {

        //Sets the tab of this button to "spawning", which means it will appear in the spawning tab in the top right menu, 
        //also sets type to Godpower meaning clicking it will select this godpower.
        ArtifactManager.Instance.Register(
        new ButtonBuilder("humanspawn")
            .SetName("Spawn Human")
            .SetDescription("Humans are physically weak but they are mentally superior to almost all races. They are also extremely destructive.")
            .SetTab("spawning")
            .SetIcon(Resources.Load<Sprite>("agents/human/human"))
            .SetType(CoolButton.ButtonType.Godpower)
            .SetGodpowerId("godpower_human")
            .Build());
        //Sets the tab of this button to "spawning", which means it will appear in the spawning tab in the top right menu, 
        //also sets type to Godpower meaning clicking it will select this godpower.
        ArtifactManager.Instance.Register(
        new ButtonBuilder("peanutspawn")
            .SetName("Spawn Peanut")
            .SetDescription("Peanuts are the dumbest creatures to ever exist but they love making babies and are referred to as Sex Demons.")
            .SetTab("spawning")
            .SetIcon(Resources.Load<Sprite>("agents/peanut/Peanut_guy"))
            .SetType(CoolButton.ButtonType.Godpower)
            .SetGodpowerId("godpower_peanut")
            .Build());
        //Sets the tab of this button to "spawning", which means it will appear in the spawning tab in the top right menu, 
        //also sets type to Godpower meaning clicking it will select this godpower.
        ArtifactManager.Instance.Register(
        new ButtonBuilder("sheepspawn")
            .SetName("Spawn Sheep")
            .SetDescription("Sheep are gentle creatures that roam the land peacefully.")
            .SetTab("spawning")
            .SetIcon(Resources.Load<Sprite>("ui/buttonz/sheep"))
            .SetType(CoolButton.ButtonType.Godpower)
            .SetGodpowerId("godpower_sheep")
            .Build());
        //Sets the tab of this button to "spawning", which means it will appear in the spawning tab in the top right menu, 
        //also sets type to Godpower meaning clicking it will select this godpower.
        ArtifactManager.Instance.Register(
        new ButtonBuilder("chunkyjesusspawn")
            .SetName("Spawn Chonk")
            .SetDescription("Chonk is a powerful entity that can influence the world in mysterious ways.")
            .SetTab("spawning")
            .SetIcon(Resources.Load<Sprite>("agents/ChunkyJesus/ChunkyJesus"))
            .SetType(CoolButton.ButtonType.Godpower)
            .SetGodpowerId("godpower_chunkyjesus")
            .Build());
        //Sets the tab of this button to "spawning", which means it will appear in the spawning tab in the top right menu, 
        //also sets type to Godpower meaning clicking it will select this godpower.
        ArtifactManager.Instance.Register(
        new ButtonBuilder("carnisspawn")
            .SetName("Spawn Carnis Sancire")
            .SetDescription("A powerful and disgusting race of slimy beings who LOVE to eat.")
            .SetTab("spawning")
            .SetIcon(Resources.Load<Sprite>("agents/carnis/carnis"))
            .SetType(CoolButton.ButtonType.Godpower)
            .SetGodpowerId("godpower_carnis")
            .Build());

        //Sets the tab of this button to "spawning", which means it will appear in the spawning tab in the top right menu, 
        //also sets type to Godpower meaning clicking it will select this godpower.
        ArtifactManager.Instance.Register(
        new ButtonBuilder("rabbitspawn")
            .SetName("Spawn Rabbit")
            .SetDescription("Cute little creatures that won't do any harm...right???")
            .SetTab("spawning")
            .SetIcon(Resources.Load<Sprite>("agents/rabbit/rabbit"))
            .SetType(CoolButton.ButtonType.Godpower)
            .SetGodpowerId("godpower_rabbit")
            .Build());


        //Sets the tab of this button to "spawning", which means it will appear in the spawning tab in the top right menu, 
        //also sets type to Godpower meaning clicking it will select this godpower.
        ArtifactManager.Instance.Register(
        new ButtonBuilder("duckspawn")
            .SetName("Spawn Duck")
            .SetDescription("Quack Quack Quack")
            .SetTab("spawning")
            .SetIcon(Resources.Load<Sprite>("agents/duck/duck"))
            .SetType(CoolButton.ButtonType.Godpower)
            .SetGodpowerId("godpower_duck")
            .Build());

        //Sets the tab of this button to "main", meaning it will appear in the main tab in the top right menu,
        //also sets type to Click meaning it will run the given function when clicked
        ArtifactManager.Instance.Register(
        new ButtonBuilder("quit")
            .SetName("Quit Game")
            .SetDescription("Quit the game, duh.")
            .SetTab("main")
            .SetIcon(Resources.Load<Sprite>("ui/black_hole"))
            .SetType(CoolButton.ButtonType.Click)
            .SetFunction(ActionLibrary.QuitGame)
            .Build());

        //Sets the tab of this button to "main", meaning it will appear in the main tab in the top right menu,
        //also sets type to Click meaning it will run the given function when clicked
        ArtifactManager.Instance.Register(
        new ButtonBuilder("discord")
            .SetName("Join the Discord")
            .SetDescription("Join the InfiniteBox Discord where you can download mods and talk about the game!")
            .SetTab("main")
            .SetIcon(Resources.Load<Sprite>("ui/buttonz/discowd"))
            .SetType(CoolButton.ButtonType.Click)
            .SetFunction(ActionLibrary.OpenDiscord)
            .Build());

        //Sets the tab of this button to "main", meaning it will appear in the main tab in the top right menu,
        //also sets type to Click meaning it will run the given function when clicked
        ArtifactManager.Instance.Register(
        new ButtonBuilder("time0")
            .SetName("Pause the game")
            .SetTab("main")
            .SetIcon(Resources.Load<Sprite>("ui/pause"))
            .SetType(CoolButton.ButtonType.Click)
            .SetFunction(() => { Calenda.SetTimeScale(0); })
            .Build());

        //Sets the tab of this button to "main", meaning it will appear in the main tab in the top right menu,
        //also sets type to Click meaning it will run the given function when clicked
        ArtifactManager.Instance.Register(
        new ButtonBuilder("time0.5")
            .SetName("Normal Time")
            .SetTab("main")
            .SetIcon(Resources.Load<Sprite>("ui/play"))
            .SetType(CoolButton.ButtonType.Click)
            .SetFunction(() => { Calenda.SetTimeScale(1); })
            .Build());

        //Sets the tab of this button to "main", meaning it will appear in the main tab in the top right menu,
        //also sets type to Click meaning it will run the given function when clicked
        ArtifactManager.Instance.Register(
        new ButtonBuilder("time1")
            .SetName("Speed Up X5")
            .SetTab("main")
            .SetIcon(Resources.Load<Sprite>("ui/accelerate"))
            .SetType(CoolButton.ButtonType.Click)
            .SetFunction(() => { Calenda.SetTimeScale(5); })
            .Build());

        //Sets the tab of this button to "main", meaning it will appear in the main tab in the top right menu,
        //also sets type to Click meaning it will run the given function when clicked
        ArtifactManager.Instance.Register(
        new ButtonBuilder("time2")
            .SetName("Speed Up X10")
            .SetTab("main")
            .SetIcon(Resources.Load<Sprite>("ui/accelerate"))
            .SetType(CoolButton.ButtonType.Click)
            .SetFunction(() => { Calenda.SetTimeScale(10); })
            .Build());

        //Sets the tab of this button to "main", meaning it will appear in the main tab in the top right menu,
        //also sets type to Click meaning it will run the given function when clicked
        ArtifactManager.Instance.Register(
        new ButtonBuilder("time3")
            .SetName("Speed Up X20")
            .SetTab("main")
            .SetIcon(Resources.Load<Sprite>("ui/accelerate"))
            .SetType(CoolButton.ButtonType.Click)
            .SetFunction(() => { Calenda.SetTimeScale(20); })
            .Build());

        //Sets the tab of this button to "main", meaning it will appear in the main tab in the top right menu,
        //also sets type to Click meaning it will run the given function when clicked
        ArtifactManager.Instance.Register(
        new ButtonBuilder("time4")
            .SetName("Speed Up X50")
            .SetTab("main")
            .SetIcon(Resources.Load<Sprite>("ui/accelerate"))
            .SetType(CoolButton.ButtonType.Click)
            .SetFunction(() => { Calenda.SetTimeScale(50); })
            .Build());

        //Sets the tab of this button to "main", meaning it will appear in the main tab in the top right menu,
        //also sets type to Click meaning it will run the given function when clicked
        ArtifactManager.Instance.Register(
        new ButtonBuilder("time5")
            .SetName("Speed Up X100")
            .SetTab("main")
            .SetIcon(Resources.Load<Sprite>("ui/accelerate"))
            .SetType(CoolButton.ButtonType.Click)
            .SetFunction(() => { Calenda.SetTimeScale(100); })
            .Build());

        //Sets the tab of this button to "main", meaning it will appear in the main tab in the top right menu,
        //also sets type to Click meaning it will run the given function when clicked
        ArtifactManager.Instance.Register(
        new ButtonBuilder("save")
            .SetName("save")
            .SetDescription("save")
            .SetTab("main")
            .SetIcon(Resources.Load<Sprite>("ui/buttonz/discowd"))
            .SetType(CoolButton.ButtonType.Click)
            .SetFunction(SaveManager.SaveGame)
            .Build());

        //Sets the tab of this button to "main", meaning it will appear in the main tab in the top right menu,
        //also sets type to Click meaning it will run the given function when clicked
        ArtifactManager.Instance.Register(
        new ButtonBuilder("Load the fucking game on this cool moduylar ass system")
            .SetName("load")
            .SetTab("main")
            .SetIcon(Resources.Load<Sprite>("ui/buttonz/discowd"))
            .SetType(CoolButton.ButtonType.Click)
            .SetFunction(SaveManager.LoadGame)
            .Build());

        //Sets the tab of this button to "disasters", which means it will appear in the disasters tab in the top right menu, 
        //also sets type to Godpower meaning clicking it will select this godpower.
        ArtifactManager.Instance.Register(
        new ButtonBuilder("agenteraser")
            .SetName("Mob Eraser")
            .SetDescription("Erase mobs from the map.")
            .SetTab("disasters")
            .SetIcon(Resources.Load<Sprite>("ui/buttonz/eraser"))
            .SetType(CoolButton.ButtonType.Godpower)
            .SetGodpowerId("godpower_kill_agents")
            .Build());

        //Sets the tab of this button to "disasters", which means it will appear in the disasters tab in the top right menu, 
        //also sets type to Godpower meaning clicking it will select this godpower.
        ArtifactManager.Instance.Register(
        new ButtonBuilder("treeeraser")
            .SetName("Tree Eraser")
            .SetDescription("Erase trees from the map.")
            .SetTab("disasters")
            .SetIcon(Resources.Load<Sprite>("trees/whip"))
            .SetType(CoolButton.ButtonType.Godpower)
            .SetGodpowerId("godpower_kill_trees")
            .Build());

        //Sets the tab of this button to "disasters", which means it will appear in the disasters tab in the top right menu, 
        //also sets type to Godpower meaning clicking it will select this godpower.
        ArtifactManager.Instance.Register(
        new ButtonBuilder("necrosis")
            .SetName("Give Necrosis")
            .SetDescription("A virus that literally makes your balls fall off.")
            .SetTab("disasters")
            .SetIcon(Resources.Load<Sprite>("trees/whip"))
            .SetType(CoolButton.ButtonType.Godpower)
            .SetGodpowerId("godpower_give_necrosis")
            .Build());


        //Sets the tab of this button to "nations", which means it will appear in the nations tab in the top right menu, 
        //also sets type to Godpower meaning clicking it will select this godpower.
        ArtifactManager.Instance.Register(
        new ButtonBuilder("whisper")
            .SetName("Declare War")
            .SetDescription("Send 2 nations to war!")
            .SetTab("nations")
            .SetIcon(Resources.Load<Sprite>("ui/tabs/Nations"))
            .SetType(CoolButton.ButtonType.Godpower)
            .SetGodpowerId("godpower_whisper_of_war")
            .Build());

        ArtifactManager.Instance.Register(
        new ButtonBuilder("rebellions")
            .SetName("Rebellions")
            .SetDescription("Toggle if provinces can revolt.")
            .SetTab("nations")
            .SetIcon(Resources.Load<Sprite>("ui/tabs/Nations"))
            .SetType(CoolButton.ButtonType.Toggle)
            .Build());

        ArtifactManager.Instance.Register(
        new ButtonBuilder("wars")
            .SetName("Wars")
            .SetDescription("Toggle if nations can declare war on each other.")
            .SetTab("nations")
            .SetIcon(Resources.Load<Sprite>("ui/tabs/Nations"))
            .SetType(CoolButton.ButtonType.Toggle)
            .Build());

    }
}
#endif
