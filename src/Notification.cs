/*
 * Carries a notification's sender, name and optional payload. Handlers such as Accelerate read
 * data, which stays null without info.
 */
using System;
using UnityEngine;

[Serializable]
public class Notification {
    public object sender;
    public string name;
    public object data;

    public Notification(object sender, string name) {
        this.sender = sender;
        this.name = name;
        data = null;
    }
    public Notification(object sender, string name, object info) {
        this.sender = sender;
        this.name = name;
        data = info;
    }
}
