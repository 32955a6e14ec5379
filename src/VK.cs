using UnityEngine;

public class VK : MonoBehaviour {
    public Camera MyCamera;
    public string ApplicationLink = "https://play.google.com/store/apps/details?id=com.selnera.TestAutism";
    public string Title = "Тест на аутиста | Test Autism";
    public string Description = "Аутист ли ты? Узнай в новом приложении на Google Play";
    public string ImageUrl = "http://images.example/1234/ico.png";
    public string imageUrl2 = "https://pp.userapi.com/c638516/v638516541/4758e/xBrF_A1EozE.jpg";
    public void playu () {

        // This method sends imageUrl2 as the image, not ImageUrl, with link, title and description
        // as escaped query parameters.
        Application.OpenURL("http://m.vk.com/share.php?" +
            "url=" + WWW.EscapeURL(ApplicationLink) +
            "&title=" + WWW.EscapeURL(Title) +
            "&description=" + WWW.EscapeURL(Description) +
            "&image=" + WWW.EscapeURL(imageUrl2));
    }
}
