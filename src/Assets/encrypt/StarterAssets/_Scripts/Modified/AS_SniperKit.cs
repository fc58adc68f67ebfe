using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

/// <summary>
/// This Class Manages the loading and unloading of 
/// Sniper Kit and can be called by any script.
/// </summary>
public static class AS_SniperKit
{
    /// <summary>
    /// This Object Variable holds the type of Environment
    /// that has to be loaded in the Objective Scene
    /// for the Sniper Kit. Traditionally, for our Starter
    /// Assets, we do have two types of Environment as of v1.0:
    /// Outdoor and Indoor.
    /// </summary>
    public static AS_Environment Environment;
}
