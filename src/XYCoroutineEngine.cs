/*
 * Runs coroutines for static callers, defers the destruction of Unity objects, and runs queued
 * commands through one live engine instance. Awake sets that instance, so Execute returns null
 * until Load has run. SafeDestroy and AddQueueCmd only lock and add. Update destroys at most one
 * deferred object per frame, and LateUpdate runs one command from the one-by-one queue before
 * draining the other queue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class XYCoroutineEngine : MonoBehaviour
{
    private static XYCoroutineEngine instance_;

    public static void Load()
    {
        // Destroy waits until the end of the frame, while AddComponent runs Awake at once, so
        // instance_ already points to the new engine when the old one is destroyed.
        if (instance_ && instance_.gameObject)
        {
            GameObject.Destroy(instance_.gameObject);
        }

        GameObject go = new GameObject("XYCoroutineEngine");
        go.AddComponent<XYCoroutineEngine>();
    }

    private static readonly Queue<IQueueCmd> queue_ = new Queue<IQueueCmd>(10);
    private static readonly Queue<IQueueCmd> queueOneByOne_ = new Queue<IQueueCmd>(10);

    public interface IQueueCmd
    {
        void Execute();
    }

    public static Coroutine Execute(IEnumerator routine)
    {
        if (instance_ != null)
        {
            return instance_.StartCoroutine(routine);
        }

        return null;
    }

    // Use this for initialization
    void Awake()
    {
        instance_ = this;
    }

    void OnDestroy()
    {
        // An engine that Load replaced leaves the queues to the new one.
        if (instance_ == this)
        {
            lock (((ICollection)queue_).SyncRoot) { queue_.Clear(); }
            lock (((ICollection)queueOneByOne_).SyncRoot) { queueOneByOne_.Clear(); }
        }
        StopAllCoroutines();
        // Destroys every remaining deferred object, one per call, before the engine goes away.
        while (unusedObjectList_.Count > 0)
        {
            SafeDestroyUnusedObject();
        }
    }
    
    private static List<Object> unusedObjectList_ = new List<Object>(128);

    public static void SafeDestroy(Object obj)
    {
        lock (((ICollection)unusedObjectList_).SyncRoot)
        {
            unusedObjectList_.Add(obj);
        }
    }

    public static void AddQueueCmd(IQueueCmd cmd, bool oneByOne)
    {
        Queue<IQueueCmd> queue = oneByOne ? queueOneByOne_ : queue_;
        lock (((ICollection)queue).SyncRoot)
        {
            queue.Enqueue(cmd);
        }
    }

    // Update is called once per frame
    void Update()
    {
        SafeDestroyUnusedObject();
    }

    private void SafeDestroyUnusedObject()
    {
        Object obj = null;
        lock (((ICollection)unusedObjectList_).SyncRoot)
        {
            // Takes from the end, so the latest SafeDestroy goes first and RemoveAt shifts
            // nothing.
            int index = unusedObjectList_.Count - 1;
            if (index >= 0)
            {
                obj = unusedObjectList_[index];
                unusedObjectList_.RemoveAt(index);
            }
        }
        // Destroy runs outside the lock, and Unity's null check skips objects that are already
        // destroyed.
        if (obj)
        {
            Destroy(obj);
        }
    }

    void LateUpdate()
    {
        IQueueCmd cmd = null;
        lock (((ICollection)queueOneByOne_).SyncRoot)
        {
            if (queueOneByOne_.Count > 0)
            {
                cmd = queueOneByOne_.Dequeue();
            }
        }
        if (cmd != null)
        {
            cmd.Execute();
        }
        // Each command is dequeued under the lock but run outside it, so a command can enqueue
        // more, and those run in this same pass.
        while (true)
        {
            lock (((ICollection)queue_).SyncRoot)
            {
                if (queue_.Count > 0)
                {
                    cmd = queue_.Dequeue();
                }
                else
                {
                    break;
                }
            }
            cmd.Execute();
        }
    }
}
