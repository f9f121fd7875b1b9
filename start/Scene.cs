// The scene's part: the objects that the game's scene holds and that the scripts look up by name,
// with the inspector values that the scripts read. Prefabs come from the engine stand-in's
// Resources rule.
using System.Collections.Generic;
using UnityEngine;

public static class Scene
{
    public static void Build()
    {
        GameObject main = new GameObject("MainCamera");
        main.tag = "MainCamera";
        main.transform.position = new Vector3(0f, 0f, -10f);
        main.AddComponent<Camera>().fieldOfView = 60f;
        main.AddComponent<FastBloom>();
        main.AddComponent<MotionBlur>();
        main.AddComponent<clMainCamera>();

        GameObject menuCam = new GameObject("MenuCamera");
        menuCam.transform.position = new Vector3(0f, 0f, -10f);
        Camera menuCamera = menuCam.AddComponent<Camera>();
        menuCamera.orthographic = true;
        menuCamera.orthographicSize = 5f;
        menuCam.AddComponent<clMenuCamera>();

        if (Application.isWebPlayer)
            Object.Instantiate(Resources.Load(clGameDefs.cPREFAB_MANAGER_PATH + clGameDefs.cPREFAB_MANAGER_WEB_NAME)).name = clGameDefs.cPREFAB_MANAGER_WEB_NAME;

        GameObject menu = new GameObject("MenuManager");
        menu.SetActive(false);
        clMenuManager manager = menu.AddComponent<clMenuManager>();
        manager.pSubMenus = new string[] { "SubMain", "SubOptions" };
        manager.pMenuCameraObject = menuCamera;
        manager.SubMenuShadowPrefab = Resources.Load("Menu/SubMenuShadow") as GameObject;
        manager.pPopupManager = BuildPopup(menu.transform);
        menu.SetActive(true);

        Object.Instantiate(Resources.Load("Loader")).name = "Loader";
    }

    /// <summary>
    /// The popup: title and text, and three buttons 1.5 world units wide along y -1.5, at x -2, 0
    /// and 2 (screen x 358, 512 and 666, y 269 on the 1024 x 768 screen, through the menu camera).
    /// </summary>
    static clPopupManager BuildPopup(Transform parent)
    {
        GameObject root = new GameObject("PopupManager");
        root.transform.parent = parent;
        clPopupManager popup = root.AddComponent<clPopupManager>();
        GameObject panel = new GameObject("Popup");
        panel.transform.parent = root.transform;
        popup.pPanel = panel;
        popup.pTitle = Child(panel.transform, "Title", new Vector3(0f, 1.5f, 0f)).AddComponent<TextMesh>();
        popup.pText = Child(panel.transform, "Text", new Vector3(0f, 0.5f, 0f)).AddComponent<TextMesh>();
        popup.pButtons = new clButton[3];
        popup.pLabels = new TextMesh[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject button = Child(panel.transform, "Button" + i, new Vector3(-2f + 2f * i, -1.5f, 0f));
            button.AddComponent<BoxCollider2D>().size = new Vector2(1.5f, 1f);
            popup.pButtons[i] = button.AddComponent<clButton>();
            popup.pLabels[i] = Child(button.transform, "Label", Vector3.zero).AddComponent<TextMesh>();
        }
        return popup;
    }

    /// <summary>
    /// A swipe carousel as a sub-menu's content holds it, in front of the menu camera: the collider and body that
    /// clSwipeControl requires (the collider covers the screen's middle band, world y -2 to 2, screen y 230 to 538),
    /// blocks 4 by 3 world units with spacing 1 by 0 (a block's step is 500 pixels of drag), and n blocks added
    /// through the control's own AppendBlock.
    /// </summary>
    public static clSwipeControl Carousel(int n)
    {
        GameObject root = new GameObject("Carousel");
        root.SetActive(false);
        root.AddComponent<BoxCollider2D>().size = new Vector2(14f, 4f);
        clSwipeControl carousel = root.AddComponent<clSwipeControl>();
        carousel.blockSize = new Vector2(4f, 3f);
        carousel.blockSpacing = new Vector2(1f, 0f);
        carousel.blocks = new List<clSwipeControlBlock>();
        root.SetActive(true);
        for (int i = 0; i < n; i++) carousel.AppendBlock();
        return carousel;
    }

    static GameObject Child(Transform parent, string name, Vector3 localPosition)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent;
        child.transform.localPosition = localPosition;
        return child;
    }
}
