using UnityEngine;

/// <summary>
/// OVR callback delegate.
/// </summary>
public delegate void OVRCallback();

/// <summary>
/// OVR callback delegate with argument T
/// </summary>
public delegate void OVRCallback<T>(T arg1);

/// <summary>
/// OVR callback for with arguments T and U.
/// </summary>
public delegate void OVRCallback<T, U>(T arg1, U arg2);

/// <summary>
/// OVR callback for with arguments T, U, and V.
/// </summary>
public delegate void OVRCallback<T, U, V>(T arg1, U arg2, V arg3);
