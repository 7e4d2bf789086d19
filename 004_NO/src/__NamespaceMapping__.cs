/// <summary>
/// JNI callback shapes: environment and object handles in, a reference handle or nothing out.
/// </summary>
delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);
delegate void _JniMarshal_PP_V (nint jnienv, nint klass);
