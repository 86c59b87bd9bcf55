using System.Collections.Generic;
using System.IO;
using System.Linq;
using Game.Script.GameObject.Environmental.PickUp;
using gameScript.manager;
using UnityEngine;

namespace Tests
{
    /// <summary>Starts the host's scene and drives it with the host's commands, as a player would.</summary>
    public static class Play
    {
        public static GameManager Manager => GameManager.instance;
        public static IEnumerable<BasePickUp> Pickups => Engine.roots.Select(o => o.GetComponent<BasePickUp>()).Where(p => p).ToList();
        public static Player ThePlayer => Manager.PlayerManager.player;

        public static void Start(bool running = false, bool test = false, bool console = false) =>
            Host.Scene.Build(running, test, console, 7);

        public static void Round(bool running = false, bool console = false)
        {
            Start(running, false, console);
            Do("click startButton");
        }

        /// <summary>Runs the commands and returns what they printed followed by the screen.</summary>
        public static string Do(params string[] commands)
        {
            var output = new StringWriter();
            foreach (var c in commands) Host.Program.Run(c, output);
            Host.Program.Show(output);
            return output.ToString();
        }

        /// <summary>Turns the player along the world's Z axis and tilts its camera down by <paramref name="down"/> degrees, with the mouse.</summary>
        public static void Aim(float down = 0)
        {
            var pitch = ThePlayer.transform.Find("camera").localEulerAngles.x;
            var yaw = ThePlayer.transform.eulerAngles.y;
            Do("mouse " + -Signed(yaw) / 2 + " " + (Signed(pitch) - down) / 2, "wait 1");
        }

        private static float Signed(float angle) => angle > 180 ? angle - 360 : angle;

        /// <summary>Moves the player to a place, standing still.</summary>
        public static void Put(Vector3 position)
        {
            ThePlayer.transform.position = position;
            Do("wait 1");
        }
    }
}
