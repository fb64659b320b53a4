// Stands in for Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class RequireComponent : Attribute {
    public RequireComponent(Type type) { }
}

public record struct Vector3(float x, float y, float z);

public class Transform {
    public Vector3 localScale = new(1f, 1f, 1f);
}

public class GameObject {
    public Transform transform = new();
    internal List<Component> components = new();
    public T AddComponent<T>() where T : Component, new() {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Component {
    internal GameObject gameObject;
    public T GetComponent<T>() where T : Component {
        return gameObject.components.Find(c => c is T) as T;
    }
    /// <summary>
    /// This stub reaches only non-public instance methods and throws when none matches, unlike
    /// Unity, which also calls public ones and logs an error instead.
    /// </summary>
    public void SendMessage(string methodName) {
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
    }
}

public class MonoBehaviour : Component {
    static List<IEnumerator> coroutines = new();
    public void StartCoroutine(IEnumerator routine) {
        if (routine.MoveNext()) coroutines.Add(routine);
    }
    public static void Frame(KeyCode? key) {
        Input.key = key;
        Time.time += 0.02f;
        coroutines.RemoveAll(c => !c.MoveNext());
    }
}

public class AudioClip {
    public float length;
}

public class AudioSource : Component {
    public AudioClip clip;
    public bool loop, isPlaying;
    public void Play() { isPlaying = true; }
}

public enum KeyCode { A }

public class Input {
    internal static KeyCode? key;
    public static bool GetKeyDown(KeyCode k) { return key == k; }
}

public class Time {
    public static float time;
}

public class Application {
    public static int loadedLevel;
    public static void LoadLevel(int index) { loadedLevel = index; }
}

public class WaitForFixedUpdate { }
