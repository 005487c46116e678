// The host's part that the Unity engine would do: builds the scene, runs its first frame, then lets
// game time pass and passes the player's typed clicks on, printing the screen after each command.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Console.OutputEncoding = Encoding.UTF8;
        Scene.Build();
        PlayerLoop.Run(0);
        PrintScreen();
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string[] words = line.Trim().Split(' ', 2);
            float seconds;
            if (words[0] == "click" && words.Length == 2)
            {
                if (Scene.Click(words[1]))
                    PlayerLoop.Run(1);
                else
                    Console.WriteLine("no button " + words[1] + " on the screen");
            }
            else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
            {
                PlayerLoop.Run(seconds);
            }
            else
            {
                Console.WriteLine("commands: click NAME, wait SECONDS, quit");
                continue;
            }
            PrintScreen();
        }
    }

    /// <summary>
    /// For each visible menu or dialog: its active labels and buttons, and the game's grid.
    /// </summary>
    private static void PrintScreen()
    {
        foreach (Transform screen in Scene.Visible())
        {
            Console.WriteLine("== " + screen.name);
            foreach (Text label in screen.GetComponentsInChildren<Text>())
                Console.WriteLine(PathOf(label.transform, screen) + ": " + label.text);
            foreach (Button button in screen.GetComponentsInChildren<Button>())
            {
                if (button.GetComponent<Title>() != null)
                    continue;
                Image image = button.GetComponent<Image>();
                Console.WriteLine(button.name + (button.interactable ? "" : " (disabled)") + (image != null && image.sprite != null ? " image=" + image.sprite.name : ""));
            }
            Game game = screen.GetComponent<Game>();
            if (game != null)
                PrintGrid(game);
        }
    }

    /// <summary>
    /// The 8 by 9 tiles, the top row first, with the player's tile marked P and the target's T.
    /// </summary>
    private static void PrintGrid(Game game)
    {
        Vector3 player = game.transform.Find("player").position;
        Vector3 target = game.transform.Find("target").position;
        for (int row = 0; row < 8; row++)
        {
            StringBuilder cells = new StringBuilder();
            for (int column = 0; column < 9; column++)
            {
                Transform tile = game.allTiles[row * 9 + column].transform;
                cells.Append((tile.position == player ? "P" : tile.position == target ? "T" : tile.name).PadRight(4));
            }
            Console.WriteLine(cells.ToString().TrimEnd());
        }
    }

    private static string PathOf(Transform item, Transform screen)
    {
        string path = item.name;
        for (Transform parent = item.parent; parent != screen; parent = parent.parent)
            path = parent.name + "/" + path;
        return path;
    }
}
