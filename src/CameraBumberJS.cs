/*
 * Each physics step, places the camera at a fixed offset behind and above a target and aims it at
 * an offset point on that target. If a backward raycast hits scenery, the camera is pulled in to
 * that hit instead. Awake parents the camera to the target first.
 */
using UnityEngine;
using System;

[Serializable]
public class CameraBumberJS : MonoBehaviour {
public Transform target;
public float distance = 20.0f;
public float height = 4.0f;
public float damping = 1.0f;
public bool smoothRotation = true;
public float rotationDamping = 2.0f;

//Environment Collision
public Vector3 lookAtOffset;
private Vector3 lookAtTarget;
private Vector3 camPosOnGround;
private RaycastHit rayDown;
public float cameraHeight = 16.0f;
public float manualDefinedCamHeight = 4.0f;
public Vector3 tempCameraPos;

public virtual void Awake () {
    camera.transform.parent = target;
}

public virtual void FixedUpdate () {
    //updates camera transform based on vehicle transform
    Vector3 wantedPosition = target.TransformPoint(0, height + 4, -distance);
    
    //Collision Detection
    camPosOnGround = target.transform.TransformDirection(-1*Vector3.forward);
    // The ray starts at tempCameraPos in the target's space, runs along the target's backward
    // direction and reaches at most cameraHeight. A hit on the target itself is ignored.
    if (Physics.Raycast (target.TransformPoint(tempCameraPos),camPosOnGround, out rayDown, cameraHeight)) {
    if (rayDown.transform != target) {
    wantedPosition.x = rayDown.point.x;  
    // The z offset is applied in world space, not along the target's facing.
    wantedPosition.z = rayDown.point.z - cameraHeight;
    wantedPosition.y = rayDown.point.y + manualDefinedCamHeight;
    }
    }
    transform.position = wantedPosition;
    
    lookAtTarget = target.TransformPoint(lookAtOffset) ;
    transform.LookAt(lookAtTarget);
}

public virtual void Main () {
}
}
