using System;

delegate int _JniMarshal_PPBLI_I (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, int p2);
delegate bool _JniMarshal_PPJII_Z (IntPtr jnienv, IntPtr klass, long p0, int p1, int p2);
delegate int _JniMarshal_PPLIBI_I (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, sbyte p2, int p3);
delegate int _JniMarshal_PPLIIBI_I (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, sbyte p3, int p4);
delegate void _JniMarshal_PPLILLIJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2, IntPtr p3, int p4, long p5);
delegate IntPtr _JniMarshal_PPLILLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2, IntPtr p3, int p4);
delegate void _JniMarshal_PPLLLIIJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3, int p4, long p5);
delegate IntPtr _JniMarshal_PPZLLZL_L (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1, IntPtr p2, bool p3, IntPtr p4);
