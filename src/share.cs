using UnityEngine;
using System;

public class share : MonoBehaviour {

    // Put the address of your application here, should be from either the App Store or Google Play.
    private string adress = "https://play.google.com/store/apps/details?id=com.selnera.TestAutism";

    private string TWITTER_ADDRESS = "http://twitter.com/intent/tweet";
    private string TWEET_LANGUAGE = "ru";
    private string picture = String.Empty;
    private string textToDisplay = "Я прошел тест на аутиста! Узнай и ты свой результат. Узнать: ";

    /// <summary>
    /// Example method used to post to twitter
    /// </summary>
    public void shareScoreOnTwitter()
    {
        
        // The message and store address are escaped together as one text value. The language code
        // is escaped separately as lang.
        Application.OpenURL(TWITTER_ADDRESS +"?text=" + WWW.EscapeURL (textToDisplay + adress) + picture + "&lang=" + WWW.EscapeURL (TWEET_LANGUAGE));
    }
}
