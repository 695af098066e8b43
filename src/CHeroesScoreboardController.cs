/*
 * Fills the shared scoreboard table, then sets the difficulty, gold total and stage labels from
 * the block result and fades the table in. SetModel runs this as a coroutine, but every step
 * happens in its first frame.
 */
using System.Collections;

public class CHeroesScoreboardController : CScoreboardController
{
    public void SetModel(CBlockResult result, CBlockResult accumulated)
    {
        StartCoroutine(ShowScoreboard(result, accumulated));
    }

    System.Collections.IEnumerator ShowScoreboard(CBlockResult result, CBlockResult accumulated)
    {
        SetTableValues(result, accumulated);

        if (result == null)
        {
            UnityEngine.Debug.LogWarning("result is null");
        }

        if (accumulated == null)
        {
            UnityEngine.Debug.LogWarning("accumulated is null");
        }

        // Adds the coins of the three player slots, so result.Coins needs at least three entries,
        // as the base table code also requires.
        var goldTotal = result.Coins[0] + result.Coins[1] + result.Coins[2];

        Widget.ExecuteOnTagged<CLabel>("lblDifficulty", w =>
        {
            w.TextCode = CMatchController.GetInstance().DifficultyObject.ToString();
        });

        Widget.ExecuteOnTagged<CLabel>("GoldTotalOverlay", w =>
        {
            // Prefixes the total the way the base table prefixes its values.
            w.TextCode = "< " + goldTotal.ToString();
        });

        Widget.ExecuteOnTagged("ScoreboardTable", w =>
        {
            w.FadeIn(0.2f);
        });

        Widget.ExecuteOnTagged<CLabel>("lblStage", w =>
        {
			w.TextCode =  result.PlayThru.ToString();
		});

        yield break;

    }
}
