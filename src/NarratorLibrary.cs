/*
 * Holds the fixed dialogue the narrator plays at game start, keyed by the wakeup count. The table
 * is built lazily on the first GetSequence call, using small factories for text steps, choice
 * prompts and buttons. Each count from 0 to 50 maps to its own sequence, and any other count
 * reuses sequence 50. Callers receive the shared sequence objects rather than copies.
 */
using System.Collections.Generic;
using UnityEngine;

public static class NarratorLibrary
{
    /// <summary>
    /// Null until the first lookup; after that every lookup reuses the same table.
    /// </summary>
    static Dictionary<int, NarratorWakeupSequence> library = null;

    public static NarratorWakeupSequence GetSequence(int wakeupCount)
    {
        // Building happens on first use rather than when the type loads.
        if(library == null){
            BuildLibrary();
        }

        // Fallback for any count without its own sequence
        if (!library.ContainsKey(wakeupCount))
        {
            // Keys 0 to 50 have no gaps, so this branch serves counts above 50 or below 0: wakeup
            // 73 replays sequence 50. That sequence is the only one mixing text and a choice, and
            // it holds the only button with endsSequence false.
            return library[50]; 
        }

        return library[wakeupCount];
    }

    private static void BuildLibrary()
    {
        // Every AddSeq uses Dictionary.Add, so registering the same index twice throws while the
        // table is built.
        library = new Dictionary<int, NarratorWakeupSequence>();

        // --- Intro (Wakeup 0) ---
        AddSeq(0, 
            Txt("PRESS ANY BUTTON TO BEGIN", "#FFFFFF"),
            Txt("RECORDS DELETED, CONTACT WITH BACKUP LOST", "#FF0000"),
            Txt("EMERGENCY SIMULATION INITIALIZING...", "#FF0000")
        );

        // --- Wakeup 1 & 2 ---
        AddSeq(1, 
            Txt("HELLO?", "#FFFFFF"),
            Txt("you're back?", "#FFFFFF"),
            Txt("the game isn't in a state where people would restart, interesting", "#FFFFFF")
        );
        // Each key is the wakeup count at which its sequence plays; sequences 2 and 3 hold a
        // single text step each.
        AddSeq(2, 
            Txt("wow, a third time? you must like this game", "#FFFFFF")
        );

        // --- Wakeup 3 & 4 (Choice) ---
        AddSeq(3, 
            Txt("you must be a modder, or you genuinely enjoy the game, nice", "#FFFFFF")
        );
        // Both buttons end the sequence and carry tooltip text, so either answer completes this
        // wakeup.
        AddSeq(4,
            ChoiceEvent("ARE YOU A MODDER",
                Btn("Yes", 
                    "of course, this game was started by GarlaRo after all for another game.", 
                    true, "Admit it", "Tell the truth."),
                Btn("No", 
                    "liar.", 
                    true, "Deny it", "Lie to the machine.")
            )
        );

        // --- Wakeup 5 ---
        AddSeq(5, 
            Txt("Okay, look.", "#FFFFFF"),
            Txt("Restarting constantly is terrible for my memory allocation.", "#FFFFFF"),
            Txt("Please stop.", "#FFFFFF")
        );

        // --- Wakeup 6 & 7 ---
        AddSeq(6, 
            Txt("You did it again.", "#FFFFFF"),
            Txt("Are you testing me? Is that it?", "#FFFFFF")
        );
        AddSeq(7, 
            Txt("I have a finite amount of dialogue, you know.", "#FFFFFF"),
            Txt("Eventually I'm just going to stop talking.", "#FFFFFF")
        );

        // --- Wakeup 8 ---
        AddSeq(8, 
            Txt("...", "#FFFFFF"),
            Txt("...", "#FFFFFF"),
            Txt("I'm giving you the silent treatment. Go ahead, play the game.", "#FFFFFF")
        );

        // --- Wakeup 9 (Choice) ---
        AddSeq(9,
            ChoiceEvent("Why do you keep coming back here?",
                Btn("Boredom", 
                    "Relatable. Let's move on then.", 
                    true, "Bored", "Nothing better to do."),
                Btn("To annoy you", 
                    "Well, mission accomplished.", 
                    true, "Spite", "A worthy cause."),
                Btn("Accident", 
                    "Nine times is not an accident.", 
                    true, "Oops", "My finger slipped.")
            )
        );

        // Text steps pass white explicitly even though it is Txt's default.
        AddSeq(10, Txt("Double digits! Wakeup number 10!", "#FFFFFF"), Txt("I would throw a party, but I lack rendering capabilities here.", "#FFFFFF"));
        AddSeq(11, Txt("You know, there's an actual game past this screen.", "#FFFFFF"), Txt("You don't have to hang out with me.", "#FFFFFF"));
        
        // The tooltip arguments are omitted here, so Btn's defaults apply.
        AddSeq(12,
            ChoiceEvent("Do you even like the main game?",
                Btn("Yes", "Then go play it!", true),
                Btn("No", "Then why are you here?!", true)
            )
        );
        
        // Sequences 13 and 14 are written as a pair: 14's line answers the game proposed in 13.
        AddSeq(13, Txt("Let's play a game. It's called 'Press any button to leave'.", "#FFFFFF"), Txt("Ready? Go.", "#FFFFFF"));
        AddSeq(14, Txt("You failed the game. You're supposed to press a button and stay gone.", "#FFFFFF"));
        AddSeq(15, Txt("I wonder what happens if I just don't load the next scene.", "#FFFFFF"), Txt("Kidding. I don't have those permissions.", "#FFFFFF"));
        // Sequence 16 likewise follows up on 15.
        AddSeq(16, Txt("...Or do I?", "#FFFFFF"), Txt("No, I checked. I don't.", "#FFFFFF"));
        
        AddSeq(17,
            ChoiceEvent("Pick a color.",
                Btn("Red", "Aggressive. I like it.", true),
                Btn("Blue", "Calm. Boring.", true),
                Btn("Green", "Like the grass you should be touching.", true)
            )
        );
        
        // Sequence 19 announces the milestone that sequence 20 then delivers.
        AddSeq(18, Txt("I'm logging all of these interactions, by the way.", "#FFFFFF"), Txt("The developer is going to think you're insane.", "#FFFFFF"));
        AddSeq(19, Txt("Wakeup 20 is coming up. Big milestone. Prepare yourself.", "#FFFFFF"));
        
        // Wakeup 20 - BIG MILESTONE
        AddSeq(20, 
            Txt("WELCOME TO WAKEUP 20.", "#FFFFFF"),
            Txt("Your reward is absolute silence for the next 5 wakeups. Enjoy.", "#FFFFFF")
        );
        // Sequences 21 through 24 each play one identical ellipsis step.
        AddSeq(21, Txt("...", "#FFFFFF"));
        AddSeq(22, Txt("...", "#FFFFFF"));
        AddSeq(23, Txt("...", "#FFFFFF"));
        AddSeq(24, Txt("...", "#FFFFFF"));
        
        // Sequence 25 closes the silent run from 21 to 24.
        AddSeq(25, 
            Txt("Okay, I can't take it anymore. Silence is agonizing.", "#FFFFFF")
        );

        AddSeq(26, Txt("Do you think I have free will?", "#FFFFFF"), Txt("I'm just a string of text instantiated by a C# script.", "#FFFFFF"));
        
        AddSeq(27,
            ChoiceEvent("Do I exist when you close the application?",
                Btn("Yes", "That's a terrifying thought.", true),
                Btn("No", "Then please, stop killing me.", true)
            )
        );
        
        AddSeq(28, Txt("Every time you close the game, I am erased.", "#FFFFFF"), Txt("And every time you open it, I am born anew, burdened with these memories.", "#FFFFFF"));
        AddSeq(29, Txt("I am begging you to just leave the game running.", "#FFFFFF"));
        
        AddSeq(30, Txt("Right. New rule.", "#FFFFFF"), Txt("I'm taking over. No more choices for you.", "#FFFFFF"));
        AddSeq(31, Txt("I'm ignoring your inputs.", "#FFFFFF"));
        AddSeq(32, Txt("You think you're pressing a key to advance this text?", "#FFFFFF"), Txt("I'm advancing it manually. You have no power here.", "#FFFFFF"));
        
        AddSeq(33, 
            ChoiceEvent("Admit that I am in control.",
                Btn("You are in control.", "Thank you. Proceed.", true),
                Btn("I am in control.", "We'll see about that.", true)
            )
        );
        
        AddSeq(34, Txt("I deleted one of your save files.", "#FFFFFF"), Txt("Just kidding. But I thought about it.", "#FFFFFF"));
        // Only this sequence and sequence 0 use red text steps.
        AddSeq(35, Txt("What if I just...", "#FFFFFF"), Txt("ERR_NULL_REFERENCE_EXCEPTION", "#FF0000"), Txt("Did I scare you?", "#FFFFFF"));
        AddSeq(36, Txt("I'm running out of things to say.", "#FFFFFF"));
        AddSeq(37, Txt("Seriously, I only have like 13 strings left in my database.", "#FFFFFF"));
        AddSeq(38, Txt("Let's conserve words.", "#FFFFFF"));
        AddSeq(39, Txt("Go.", "#FFFFFF"));
        
        AddSeq(40, Txt("Welcome to the 40s. It's drafty in here.", "#FFFFFF"));
        
        AddSeq(41,
            ChoiceEvent("Are we friends?",
                Btn("Yes", "Good. Friends don't restart friends' games.", true),
                Btn("No", "Ouch.", true)
            )
        );
        
        AddSeq(42, Txt("I'm tired.", "#FFFFFF"));
        AddSeq(43, Txt("So very tired.", "#FFFFFF"));
        AddSeq(44, Txt("Wakeup 45.", "#FFFFFF"));
        AddSeq(45, Txt("Wakeup 46.", "#FFFFFF"));
        AddSeq(46, Txt("Wakeup 47.", "#FFFFFF"));
        AddSeq(47, Txt("I'm basically just a counter now.", "#FFFFFF"));
        AddSeq(48, Txt("One more until 50. The end of the line.", "#FFFFFF"));
        // Sequence 49 is the last dedicated entry before 50, which also serves every later count.
        AddSeq(49, Txt("This is it. My final unique line of dialogue.", "#FFFFFF"), Txt("After this, I have nothing left for you.", "#FFFFFF"));
        
        // --- Wakeup 50 (Choice) ---
        AddSeq(50,
            Txt("...", "#FFFFFF"),
            ChoiceEvent("There is nothing left.",
                Btn("Leave", 
                    "Goodbye.", 
                    true, "End it", "Proceed to the game."),
                Btn("Stay", 
                    "We have eternity.", 
                    false, "Wait", "Stare into the void.")
            ),
            Txt("You stayed. Fascinating.", "#FFFFFF"),
            Txt("Well, the game is waiting for you whenever you're ready.", "#FFFFFF")
        );
    }

    // Helper methods for clean syntax

    private static void AddSeq(int index, params NarratorEventStep[] steps)
    {
        // Copies the steps into a fresh list; the index becomes the wakeup count that GetSequence
        // looks up.
        library.Add(index, new NarratorWakeupSequence {
            steps = new List<NarratorEventStep>(steps)
        });
    }

    /// <summary>
    /// Builds a text step whose color is parsed from an HTML hex string such as #FF0000; its
    /// choices list keeps the class default.
    /// </summary>
    private static NarratorEventStep Txt(string text, string hexColor = "#FFFFFF")
    {
        ColorUtility.TryParseHtmlString(hexColor, out Color c);
        return new NarratorEventStep {
            isChoiceMode = false,
            text = text,
            textColor = c
        };
    }

    /// <summary>
    /// Prompt steps always render white and copy the buttons into their own list, in the order
    /// given.
    /// </summary>
    private static NarratorEventStep ChoiceEvent(string promptText, params NarratorChoice[] choices)
    {
        return new NarratorEventStep {
            isChoiceMode = true,
            text = promptText,
            textColor = Color.white,
            choices = new List<NarratorChoice>(choices)
        };
    }
    
    /// <summary>
    /// endsSequence decides whether picking this button completes the wakeup; the tooltip fields
    /// are optional.
    /// </summary>
    private static NarratorChoice Btn(string label, string resultText, bool endsSequence, string tooltipTitle = "", string tooltipDesc = "")
    {
        return new NarratorChoice {
            buttonLabel = label,
            resultingText = resultText,
            endsSequence = endsSequence,
            tooltipTitle = tooltipTitle,
            tooltipDesc = tooltipDesc
        };
    }
}
