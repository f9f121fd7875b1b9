/*
 * Passes notifications by name. Observers register a component under a name; posting that name
 * calls, on each of them, its public method of the same name, with a clNotification when the
 * method takes one and with nothing when it takes none.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class clNotificationCenter
{
    private static Dictionary<string, List<Component>> pObservers = new Dictionary<string, List<Component>>();

    public static void AddObserver(Component aObserver, string aName)
    {
        List<Component> lList;
        if (!pObservers.TryGetValue(aName, out lList))
        {
            lList = new List<Component>();
            pObservers[aName] = lList;
        }
        if (!lList.Contains(aObserver)) lList.Add(aObserver);
    }

    public static void RemoveObserver(Component aObserver, string aName)
    {
        List<Component> lList;
        if (pObservers.TryGetValue(aName, out lList)) lList.Remove(aObserver);
    }

    public static void PostNotification(Component aSender, string aName)
    {
        PostNotification(aSender, aName, null);
    }

    public static void PostNotification(Component aSender, string aName, Hashtable aData)
    {
        List<Component> lList;
        if (!pObservers.TryGetValue(aName, out lList)) return;

        clNotification lNotification = new clNotification(aSender, aName, aData);

        // A copy, since a handler may add or remove observers while the list is walked.
        foreach (Component lObserver in lList.ToArray())
        {
            if (lObserver == null) continue;
            MethodInfo lMethod = lObserver.GetType().GetMethod(aName, BindingFlags.Public | BindingFlags.Instance);
            if (lMethod == null) continue;
            if (lMethod.GetParameters().Length == 1) lMethod.Invoke(lObserver, new object[] { lNotification });
            else lMethod.Invoke(lObserver, null);
        }
    }
}
