/*
 * Routes named events from senders to listener components. Each name keeps a list of listeners.
 * Posting calls the method of the same name on each listener through SendMessage, passing the
 * sender. One persistent instance survives scene loads and is created on first access if none
 * exists. After a scene load, destroyed listeners and names left with no listeners are dropped.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;


public class NotificationsManager : MonoBehaviour {
	
	Dictionary<string, List<Component>> Listeners = new Dictionary<string, List<Component>>();

	private static NotificationsManager instance = null;

    public static NotificationsManager Instance
    {    get
        {
            if (instance == null)
            {
                // AddComponent runs Awake at once; Awake sees no instance yet, so it takes this
                // object and marks it to survive scene loads.
                instance = new GameObject("NotificationsManager").AddComponent<NotificationsManager>();
           
            }
            return instance;
        }
    }

	public void AddListener (Component Sender, string NotificationName){
		
		if (!Listeners.ContainsKey (NotificationName)){
			Listeners.Add(NotificationName, new List<Component>());
		}
		// There is no duplicate check, so a component added twice receives each post twice.
		Listeners[NotificationName].Add(Sender);
		
	}
	
	public void RemoveListener (Component Sender, string NotificationName){
		if (!Listeners.ContainsKey (NotificationName))
			return;
		
		// Walks backward so RemoveAt does not skip the next entry; listeners are matched by
		// instance ID.
		for (int i= Listeners[NotificationName].Count-1;i >= 0; --i){
			if(Listeners[NotificationName][i].GetInstanceID() == Sender.GetInstanceID())
				Listeners[NotificationName].RemoveAt(i);
		}
		
	}
	
	public void PostNotification(Component Sender, string NotificationName){
		print ("Notification-" + NotificationName);
		if (!Listeners.ContainsKey (NotificationName))
			return;
		foreach (Component component in Listeners[NotificationName]) {
			// RequireReceiver makes Unity log an error if the listener has no method with this
			// name.
			component.SendMessage(NotificationName, Sender, SendMessageOptions.RequireReceiver);
		}
		
		
	}

	public void ClearListeners (){
		Listeners.Clear ();
	}

	public void RemoveRedundancies (){
		Dictionary<string, List<Component>> TmpListeners = new Dictionary<string, List<Component>>();
		foreach (KeyValuePair<string, List<Component>> Item in Listeners){
			for (int i = Item.Value.Count-1; i>= 0; --i){
				// Unity's null check is true for destroyed components, so listeners from an
				// unloaded scene are removed here.
				if (Item.Value[i] == null)
					Item.Value.RemoveAt (i);
			}
			if (Item.Value.Count > 0)
				TmpListeners.Add(Item.Key, Item.Value);
		}
		Listeners = TmpListeners;
	}

	/// <summary>
	/// Unity calls this after each scene load.
	/// </summary>
	void OnLevelWasLoaded (){
		RemoveRedundancies ();
	}

	
	void Awake ()
	{
		if( instance ) {
			// destroy redundant manager instance that might get into new scene from previous one
			DestroyImmediate( gameObject );
		}
		else {
			instance = this;
			// will get destroyed after loading new scene, so we need to make it persistent
			DontDestroyOnLoad( gameObject );
		}
	}


}
