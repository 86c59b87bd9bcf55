using System.Runtime.CompilerServices;
using UnityEngine;

namespace gameScript.manager
{
    public class DifficultyManager : BaseManager
    {
        public enum Difficult
        {
            EASY,
            NORMAL,
            HARD,
            VERYHARD
        }

        public Difficult globalDifficult;

        public override void init()
        {
        }

        public override void loop()
        {
        }

        public override bool needLoop()
        {
            return false;
        }

        public float transformDifficultValue(Difficult difficult)
        {
            // The bands rise with difficulty: NORMAL gives a value from 0.5 to 0.7, and VERYHARD
            // always gives 1. Neighbouring bands share their end values.
            if (difficult == Difficult.EASY) return Random.Range(0.25f, 0.5f);
            if (difficult == Difficult.NORMAL) return Random.Range(0.5f, 0.7f);
            if (difficult == Difficult.HARD) return Random.Range(0.7f, 1);
            if (difficult == Difficult.VERYHARD) return Random.Range(1f, 1f);
            // Only a value outside the four names, such as a cast integer, reaches this point. It
            // logs, pauses the editor and returns 0.
            Debug.LogError("非法难度值");
            Debug.Break();
            return 0;
        }

        public Difficult getRandomDifficult()
        {
            // Seven slots give EASY 2/7, NORMAL 3/7, HARD 1/7 and VERYHARD 1/7. The int form of
            // Random.Range excludes its upper bound, so the index runs from 0 to 6.
            var constDifficult = new[]
                {Difficult.EASY, Difficult.EASY, Difficult.HARD, Difficult.NORMAL, Difficult.NORMAL, Difficult.NORMAL,
                    Difficult.VERYHARD};
            return constDifficult[Random.Range(0, constDifficult.Length)];
        }

        public override void reset()
        {
        }
    }
}
