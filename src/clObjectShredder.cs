/*
 * Defers destruction of game objects. RegisterForDestruction queues an entry, and Process, called
 * each frame, moves every entry one state through wait, destroy, optional texture unload and
 * removal. Entries registered with doUnload first add their sprite textures to a shared list.
 * DoRescueTextures and SingleRescueTextureByName take still-needed textures off that list. The
 * unload step empties the whole shared list, including textures gathered for other entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class clObjectShredder
{
    public const int TARGET_STATE_WAIT = 0;
    public const int TARGET_STATE_DESTROY_INSTANCE = 1;
    public const int TARGET_STATE_UNLOAD_RESOURCE = 2;
    public const int TARGET_STATE_REMOVE_ENTRY = 3;
    /// <summary>
    /// Entries are structs, so Process copies each one out of the list, changes it and writes it
    /// back.
    /// </summary>
    public struct stTargetObject
    {
        public string objectName;
        public GameObject theInstance;
        public float shredDelay;
        public float elapsedTime;
        public int currentState;
        public bool doUnload;
    }
    public List<stTargetObject> shredList;
    public List<Texture2D> textureShredList;
    public List<Texture2D> textureRescueList;

    public clObjectShredder()
    {
        shredList = new List<stTargetObject>();

        // A capacity of 30 only presets storage; both lists grow beyond it.
        textureShredList = new List<Texture2D>(30);
        textureRescueList = new List<Texture2D>(30);
    }

    /// <summary>
    /// Textures are gathered at registration, before the delay, so rescue calls in the meantime can
    /// still remove them. With a zero delay and doUnload false, the object is destroyed on the
    /// second Process call and the entry removed by the third.
    /// </summary>
    public void RegisterForDestruction(string prefabName, GameObject instance, float theDelay, bool doUnload)
    {
        stTargetObject st;
        st = new stTargetObject();
        st.currentState = TARGET_STATE_WAIT;
        st.doUnload = doUnload;
        st.objectName = prefabName;
        st.theInstance = instance;
        st.shredDelay = theDelay;
        st.elapsedTime = 0;
        shredList.Add(st);

        if (doUnload)
        {
            DumpAllTextures(instance.transform);
        }
    }

    public void Process()
    {
        if (shredList.Count == 0)
            return;

        bool removeEntry = false;
        stTargetObject st;

        // Walks backwards and advances each entry at most one state per call; the copy is stored
        // back at the end of the loop body.
        for (int i = shredList.Count - 1; i >= 0; i--)
        {
            st = shredList[i];

            switch (st.currentState)
            {
                case TARGET_STATE_WAIT:
                    st.elapsedTime += Time.deltaTime;
                    // Uses Time.deltaTime, so waiting stalls while timeScale is 0.
                    if (st.elapsedTime >= st.shredDelay)
                    {
                        st.elapsedTime = 0;
                        st.currentState = TARGET_STATE_DESTROY_INSTANCE;
                    }
                    break;

                case TARGET_STATE_DESTROY_INSTANCE:
                    // Unity's overloaded null check also skips objects already destroyed
                    // elsewhere.
                    if (st.theInstance != null)
                    {
                        GameObject.DestroyObject(st.theInstance);
                    }

                    if (st.doUnload)
                    {
                        st.currentState = TARGET_STATE_UNLOAD_RESOURCE;
                    }
                    else
                    {
                        st.currentState = TARGET_STATE_REMOVE_ENTRY;
                    }
                    break;

                case TARGET_STATE_UNLOAD_RESOURCE:
                    // If an earlier entry already emptied the shared list, this entry just moves
                    // on.
                    if (textureShredList.Count > 0)
                    {
                        for (int d = textureShredList.Count - 1; d >= 0; d--)
                        {
                            Resources.UnloadAsset(textureShredList[d]);
                        }
                        textureShredList.Clear();
                    }
                    st.currentState = TARGET_STATE_REMOVE_ENTRY;
                    break;

                case TARGET_STATE_REMOVE_ENTRY:
                    removeEntry = true;
                    break;
            }

            shredList[i] = st;
        }

        // The second pass removes every entry in REMOVE_ENTRY, including ones that reached it this
        // call, but it runs only if some entry was already in that state when the loop reached it.
        if (removeEntry)
        {
            for (int i = shredList.Count - 1; i >= 0; i--)
            {
                if (shredList[i].currentState == TARGET_STATE_REMOVE_ENTRY)
                {
                    shredList.RemoveAt(i);
                }
            }
        }
    }

    /// <summary>
    /// Walks every descendant depth-first, but not t itself, and adds each SpriteRenderer's sprite
    /// texture; a texture used by several sprites is added once per sprite.
    /// </summary>
    void DumpAllTextures(Transform t)
    {
        SpriteRenderer sr;
        Sprite s;

        foreach (Transform child in t)
        {
            if (child.gameObject.renderer) // has a renderer?
            {
                sr = child.gameObject.GetComponent<SpriteRenderer>();
                if (sr) // find some sprite renderer?
                {
                    s = sr.sprite; // fetch from sprite renderer
                    if (s && s.texture) // has texture there?
                    {
                        textureShredList.Add(s.texture);
                    }
                }
            }
            DumpAllTextures(child);
        }
    }

    /// <summary>
    /// Collects the textures still used under t, then drops every shred-list item that matches one;
    /// texture A queued twice and still shown under t loses both queued copies.
    /// </summary>
    public void DoRescueTextures(Transform t)
    {
        textureRescueList.Clear();
        RescueTextures(t);

        for (int i = textureShredList.Count - 1; i >= 0; i--)
        {
            for (int j = textureRescueList.Count - 1; j >= 0; j--)
            {
                if (textureShredList[i] == textureRescueList[j])
                {
                    textureShredList.RemoveAt(i);
                    break;
                }
            }
        }

        textureRescueList.Clear();
    }

    void RescueTextures(Transform t)
    {
        SpriteRenderer sr;
        Sprite s;

        foreach (Transform child in t)
        {
            if (child.gameObject.renderer) // has a renderer?
            {
                sr = child.gameObject.GetComponent<SpriteRenderer>();
                if (sr) // find some sprite renderer?
                {
                    s = sr.sprite; // fetch from sprite renderer
                    if (s && s.texture) // has texture there?
                    {
                        textureRescueList.Add(s.texture);
                    }
                }
            }
            RescueTextures(child);
        }
    }

    /// <summary>
    /// Ordinal, case-sensitive name match that removes only the last matching item, so a texture
    /// queued twice stays queued once.
    /// </summary>
    public void SingleRescueTextureByName(string textName)
    {
        for (int i = textureShredList.Count - 1; i >= 0; i--)
        {
            if (string.CompareOrdinal(textureShredList[i].name, textName) == 0)
            {
                textureShredList.RemoveAt(i);
                break;
            }
        }
    }

}
