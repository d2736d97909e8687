/*
 * Keeps the current level's name for analytics. Level_Enter must come first, because fail and
 * success report the name stored by the last Enter, which is null before any.
 */
using UnityEngine;

public class GameTJ
{
    static string currLevelName = null;
    
    private static void setLevelName(int id, bool isSpecial)
    {
        // Id 5 becomes "L_5", or "S_5" for a special level.
        currLevelName = string.Format(isSpecial?"S_{0}":"L_{0}", id);
    }

    public static void Level_Enter(int id, bool isSpecial = false)
    {
        setLevelName(id, isSpecial);
        TJUtils.StartLevel(currLevelName);
    }

    public static void Level_Fail()
    {
        TJUtils.FailLevel(currLevelName, null);
    }

    public static void Level_Succ()
    {
        TJUtils.FinishLevel(currLevelName, null);
    }
}
