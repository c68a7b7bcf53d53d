/*
 * Builds share text from templates held by the client's text translator. It substitutes the
 * client's username and, for a victory, the stored score and team name.
 */
using UnityEngine;
using System;

public class SocialManager : MonoBehaviour
{
    public Texture2D iconTexture;
    public Texture2D badge2Texture;
    public Texture2D badge3Texture;
    public Texture2D badge4Texture;
    public Texture2D badge5Texture;
    public Texture2D badge6Texture;
    public EvvarexClient client;
    public String recentVictoryScore;
    public String recentVictoryTeam;

    public void shareBasic()
    {
        String msg = client.textTranslator.getTextForKey("TK_SOCIAL_GENERAL_SHARE", false);
        // String.Replace swaps every occurrence of the placeholder, not just the first.
        msg = msg.Replace("TKS_PLAYER_NAME", client.username);
    }

    public void shareVictory()
    {
        // Both recent-victory fields must be set before a victory message is built; if either is
        // null, nothing happens.
        if (recentVictoryTeam != null && recentVictoryScore != null)
        {
            String msg = client.textTranslator.getTextForKey("TK_SOCIAL_I_DEFEATED", false);
            msg = msg.Replace("TKS_MY_NAME", client.username);
            msg = msg.Replace("TKS_RESULT_SCORE", recentVictoryScore);
            msg = msg.Replace("TKS_TEAM_NAME", recentVictoryTeam);
        }
    }
    public void shareLevelUp()
    {

    }
}
