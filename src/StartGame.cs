/*
 * Menu button handlers. Each one loads a named scene or quits, and each name must match a scene
 * included in the build.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartGame : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene("Level");
    }
    public void Instructions()
    {
        SceneManager.LoadScene("WhatToDo");
    }
    public void Credits()
    {
        SceneManager.LoadScene("Credits");
    }
    public void Exit()
    {
        Application.Quit();
    }
}
