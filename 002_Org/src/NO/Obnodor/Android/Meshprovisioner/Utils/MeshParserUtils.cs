/*
 * Exposes the static utility methods and constants of a Java mesh parsing class to C# through JNI,
 * so managed code can call them as ordinary static methods. Every wrapper follows the same path:
 * it converts each C# argument to a JNI value (copying arrays and strings into new Java local
 * references), packs the values into a stack-allocated argument block, and invokes the Java method
 * by its name and JNI signature through the shared _members table. It then turns the Java result
 * back into a managed value and, in a finally block, releases the local references it created or
 * keeps managed peers alive until the call returns. No managed state is kept apart from the static
 * _members lookup table.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace NO.Obnodor.Android.Meshprovisioner.Utils {
	/// <summary>
	/// The Register name is the JNI class path the runtime binds to, and DoNotGenerateAcw = true
	/// means no Android callable wrapper is generated for this type; the Java class itself must
	/// already be present in the app.
	/// </summary>
	[Register ("no/obnodor/android/meshprovisioner/utils/MeshParserUtils", DoNotGenerateAcw = true)]
	public class MeshParserUtils : Java.Lang.Object {
		/// <summary>
		/// A const, so its value is copied into calling assemblies at build time; Register records
		/// the Java field name it mirrors.
		/// </summary>
		[Register ("USE_DEFAULT_TTL")]
		public const int UseDefaultTtl = 255;

		/// <summary>
		/// The four resolution codes are the consecutive integers 0 through 3, each mirroring the
		/// Java field named in its Register attribute.
		/// </summary>
		[Register ("RESOLUTION_100_MS")]
		public const int Resolution100Ms = 0;
		[Register ("RESOLUTION_1_S")]
		public const int Resolution1S = 1;
		[Register ("RESOLUTION_10_S")]
		public const int Resolution10S = 2;
		[Register ("RESOLUTION_10_M")]
		public const int Resolution10M = 3;

		/// <summary>
		/// Also a compile-time constant; changing it here does not change the Java field it
		/// mirrors.
		/// </summary>
		[Register ("GENERIC_ON_OFF_5_MS")]
		public const int GenericOnOff5Ms = 5;

		/// <summary>
		/// Shared by every member; it holds the Java class reference and looks up method IDs by the
		/// "name.signature" keys used below, so each key must match the Java method exactly or the
		/// lookup fails at call time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("no/obnodor/android/meshprovisioner/utils/MeshParserUtils", typeof (MeshParserUtils));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same peer table as every call.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the member table for this class, so base-class calls
		/// resolve against this Java type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle the binding base class compares against; it returns the same handle as
		/// class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass, read from the same peer table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether this wrapper takes over the JNI
		/// reference or leaves it with the caller.
		/// </summary>
		protected MeshParserUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java instance through its no-argument constructor and binds this wrapper
		/// to it.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe MeshParserUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of a constructor that takes nothing and returns void.
			const string signature = "()V";
			// A handle already set means the Java object exists (for example, it was created from
			// the Java side), so creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;
			// Allocates the Java object for the runtime type from GetType(), so a managed subclass
			// gets its own Java peer class rather than this one.
			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
			// The handle must be attached before FinishCreateInstance runs; TransferLocalRef lets
			// the wrapper take ownership of the local reference and replace it.
			SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object that is now bound to this wrapper.
			_members.InstanceMethods.FinishCreateInstance (signature, this, null);
		}

		/// <summary>
		/// Copies a returned Java byte[] into a new managed byte[]; TransferLocalRef makes the
		/// conversion release the local reference, so callers must not use result afterward.
		/// </summary>
		static byte[] ToByteArrayResult (JniObjectReference result)
		{
			return (byte[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Converts a returned java.lang.String to a C# string and releases the local reference in
		/// the same step.
		/// </summary>
		static string ToStringResult (JniObjectReference result)
		{
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Runs after each call that took a byte[]: it copies the Java array back into the caller's
		/// managed array, so any change the Java method made to the array becomes visible to the
		/// caller, and then frees the Java copy.
		/// </summary>
		static void ReleaseArray (IntPtr nativeArray, byte[] managedArray)
		{
			// With a null managed array nothing is copied and no reference is deleted.
			if (managedArray != null) {
				// The copy back must happen before DeleteLocalRef, because the native handle is no
				// longer usable afterward.
				JNIEnv.CopyArray (nativeArray, managedArray);
				JNIEnv.DeleteLocalRef (nativeArray);
			}
			// Keeps the managed array reachable until the copy back has finished.
			GC.KeepAlive (managedArray);
		}

		/// <summary>
		/// Signature (Ljava/lang/Integer;)[B: takes a boxed Java Integer, not a primitive int, and
		/// returns a byte array converted by ToByteArrayResult.
		/// </summary>
		[Register ("addKeyIndexPadding", "(Ljava/lang/Integer;)[B", "")]
		public static unsafe byte[] AddKeyIndexPadding (Java.Lang.Integer keyIndex)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// A null wrapper is sent as a zero handle, which Java receives as null.
				args [0] = new JniArgumentValue (keyIndex == null ? IntPtr.Zero : keyIndex.Handle);
				return ToByteArrayResult (_members.StaticMethods.InvokeObjectMethod ("addKeyIndexPadding.(Ljava/lang/Integer;)[B", args));
			} finally {
				// Keeps the Integer wrapper, and with it its Java reference, alive until the
				// invocation has returned.
				GC.KeepAlive (keyIndex);
			}
		}

		/// <summary>
		/// Signature ([BZ)Ljava/lang/String;: a byte array plus a boolean; the array is copied to
		/// Java first and copied back afterward.
		/// </summary>
		[Register ("bytesToHex", "([BZ)Ljava/lang/String;", "")]
		public static unsafe string BytesToHex (byte[] bytes, bool add0x)
		{
			// Creates a Java copy of the array; it is a local reference that ReleaseArray frees in
			// the finally block, even when the call throws.
			IntPtr nativeBytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (nativeBytes);
				args [1] = new JniArgumentValue (add0x);
				return ToStringResult (_members.StaticMethods.InvokeObjectMethod ("bytesToHex.([BZ)Ljava/lang/String;", args));
			} finally {
				ReleaseArray (nativeBytes, bytes);
			}
		}

		/// <summary>
		/// Overload ([BIIZ) passing a start index and a length as well; the whole array is still
		/// copied to Java, and start and length are passed through as plain ints.
		/// </summary>
		[Register ("bytesToHex", "([BIIZ)Ljava/lang/String;", "")]
		public static unsafe string BytesToHex (byte[] bytes, int start, int length, bool add0x)
		{
			IntPtr nativeBytes = JNIEnv.NewArray (bytes);
			try {
				// The argument order must match the JNI signature: array, start, length, then the
				// flag.
				JniArgumentValue* args = stackalloc JniArgumentValue [4];
				args [0] = new JniArgumentValue (nativeBytes);
				args [1] = new JniArgumentValue (start);
				args [2] = new JniArgumentValue (length);
				args [3] = new JniArgumentValue (add0x);
				return ToStringResult (_members.StaticMethods.InvokeObjectMethod ("bytesToHex.([BIIZ)Ljava/lang/String;", args));
			} finally {
				ReleaseArray (nativeBytes, bytes);
			}
		}

		/// <summary>
		/// Returns a primitive int directly, so InvokeInt32Method is used and no result conversion
		/// is needed.
		/// </summary>
		[Register ("bytesToInt", "([B)I", "")]
		public static unsafe int BytesToInt (byte[] b)
		{
			IntPtr nativeBytes = JNIEnv.NewArray (b);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeBytes);
				return _members.StaticMethods.InvokeInt32Method ("bytesToInt.([B)I", args);
			} finally {
				ReleaseArray (nativeBytes, b);
			}
		}

		/// <summary>
		/// Like BytesToInt, the input array is copied to Java and back, and the int comes straight
		/// from the call.
		/// </summary>
		[Register ("calculateSeqZero", "([B)I", "")]
		public static unsafe int CalculateSeqZero (byte[] sequenceNumber)
		{
			IntPtr nativeBytes = JNIEnv.NewArray (sequenceNumber);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeBytes);
				return _members.StaticMethods.InvokeInt32Method ("calculateSeqZero.([B)I", args);
			} finally {
				ReleaseArray (nativeBytes, sequenceNumber);
			}
		}

		/// <summary>
		/// Passes the SparseArray wrapper's handle (null becomes a zero handle) and turns the
		/// returned byte[] into a managed copy.
		/// </summary>
		[Register ("concatenateSegmentedMessages", "(Landroid/util/SparseArray;)[B", "")]
		public static unsafe byte[] ConcatenateSegmentedMessages (global::Android.Util.SparseArray segmentedMessages)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (segmentedMessages == null ? IntPtr.Zero : segmentedMessages.Handle);
				return ToByteArrayResult (_members.StaticMethods.InvokeObjectMethod ("concatenateSegmentedMessages.(Landroid/util/SparseArray;)[B", args));
			} finally {
				GC.KeepAlive (segmentedMessages);
			}
		}

		/// <summary>
		/// Only primitive arguments, so no Java references are created and no finally block is
		/// needed.
		/// </summary>
		[Register ("createVendorOpCode", "(II)[B", "")]
		public static unsafe byte[] CreateVendorOpCode (int opCode, int companyIdentifier)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (opCode);
			args [1] = new JniArgumentValue (companyIdentifier);
			return ToByteArrayResult (_members.StaticMethods.InvokeObjectMethod ("createVendorOpCode.(II)[B", args));
		}

		/// <summary>
		/// The C# long matches Java's long (signature J), so the timestamp goes through unchanged.
		/// </summary>
		[Register ("formatTimeStamp", "(J)Ljava/lang/String;", "")]
		public static unsafe string FormatTimeStamp (long timestamp)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (timestamp);
			return ToStringResult (_members.StaticMethods.InvokeObjectMethod ("formatTimeStamp.(J)Ljava/lang/String;", args));
		}

		/// <summary>
		/// String arguments are copied into new Java strings; unlike arrays, nothing is copied back
		/// after the call.
		/// </summary>
		[Register ("formatUuid", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string FormatUuid (string uuidHex)
		{
			IntPtr nativeString = JNIEnv.NewString (uuidHex);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeString);
				return ToStringResult (_members.StaticMethods.InvokeObjectMethod ("formatUuid.(Ljava/lang/String;)Ljava/lang/String;", args));
			} finally {
				// Frees the Java string created for the argument, whether or not the call
				// succeeded.
				JNIEnv.DeleteLocalRef (nativeString);
			}
		}

		/// <summary>
		/// Both ints go through as JNI ints in the order given, value first and position second.
		/// </summary>
		[Register ("getBitValue", "(II)I", "")]
		public static unsafe int GetBitValue (int value, int position)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (value);
			args [1] = new JniArgumentValue (position);
			return _members.StaticMethods.InvokeInt32Method ("getBitValue.(II)I", args);
		}

		/// <summary>
		/// A single int goes in and a single int comes back, with no conversion on either side.
		/// </summary>
		[Register ("getCompanyIdentifier", "(I)I", "")]
		public static unsafe int GetCompanyIdentifier (int modelId)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (modelId);
			return _members.StaticMethods.InvokeInt32Method ("getCompanyIdentifier.(I)I", args);
		}

		/// <summary>
		/// Returns a new managed array converted from the Java result; the input pdu is still
		/// copied back through ReleaseArray.
		/// </summary>
		[Register ("getDstAddress", "([B)[B", "")]
		public static unsafe byte[] GetDstAddress (byte[] pdu)
		{
			IntPtr nativeBytes = JNIEnv.NewArray (pdu);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeBytes);
				return ToByteArrayResult (_members.StaticMethods.InvokeObjectMethod ("getDstAddress.([B)[B", args));
			} finally {
				ReleaseArray (nativeBytes, pdu);
			}
		}

		/// <summary>
		/// Signature (J)J: a 64-bit value in and a 64-bit value out, so InvokeInt64Method is used.
		/// </summary>
		[Register ("getInternationalAtomicTime", "(J)J", "")]
		public static unsafe long GetInternationalAtomicTime (long currentTime)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (currentTime);
			return _members.StaticMethods.InvokeInt64Method ("getInternationalAtomicTime.(J)J", args);
		}

		/// <summary>
		/// Passes the payload array with an int count; the result comes back as a primitive int.
		/// </summary>
		[Register ("getOpCode", "([BI)I", "")]
		public static unsafe int GetOpCode (byte[] accessPayload, int opcodeCount)
		{
			IntPtr nativeBytes = JNIEnv.NewArray (accessPayload);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (nativeBytes);
				args [1] = new JniArgumentValue (opcodeCount);
				return _members.StaticMethods.InvokeInt32Method ("getOpCode.([BI)I", args);
			} finally {
				ReleaseArray (nativeBytes, accessPayload);
			}
		}

		/// <summary>
		/// The reverse direction of GetOpCode's types: an int goes in and a byte array comes back.
		/// </summary>
		[Register ("getOpCodes", "(I)[B", "")]
		public static unsafe byte[] GetOpCodes (int opCode)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (opCode);
			return ToByteArrayResult (_members.StaticMethods.InvokeObjectMethod ("getOpCodes.(I)[B", args));
		}

		[Register ("getRemainingTime", "(I)Ljava/lang/String;", "")]
		public static unsafe string GetRemainingTime (int remainingTime)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (remainingTime);
			return ToStringResult (_members.StaticMethods.InvokeObjectMethod ("getRemainingTime.(I)Ljava/lang/String;", args));
		}

		/// <summary>
		/// Takes two ints in the order resolution then steps; swapping them would still compile but
		/// would call Java with the values reversed.
		/// </summary>
		[Register ("getRemainingTime", "(II)I", "")]
		public static unsafe int GetRemainingTime (int resolution, int steps)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (resolution);
			args [1] = new JniArgumentValue (steps);
			return _members.StaticMethods.InvokeInt32Method ("getRemainingTime.(II)I", args);
		}

		/// <summary>
		/// Same argument shape as the two-int GetRemainingTime, but it returns a Java string
		/// converted to C#.
		/// </summary>
		[Register ("getRemainingTransitionTime", "(II)Ljava/lang/String;", "")]
		public static unsafe string GetRemainingTransitionTime (int stepResolution, int numberOfSteps)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (stepResolution);
			args [1] = new JniArgumentValue (numberOfSteps);
			return ToStringResult (_members.StaticMethods.InvokeObjectMethod ("getRemainingTransitionTime.(II)Ljava/lang/String;", args));
		}

		/// <summary>
		/// Sends a byte array and receives an int; the array is copied back to the caller
		/// afterward.
		/// </summary>
		[Register ("getSequenceNumber", "([B)I", "")]
		public static unsafe int GetSequenceNumber (byte[] sequenceNumber)
		{
			IntPtr nativeBytes = JNIEnv.NewArray (sequenceNumber);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeBytes);
				return _members.StaticMethods.InvokeInt32Method ("getSequenceNumber.([B)I", args);
			} finally {
				ReleaseArray (nativeBytes, sequenceNumber);
			}
		}

		/// <summary>
		/// Builds a byte array on the Java side from one int.
		/// </summary>
		[Register ("getSequenceNumberBytes", "(I)[B", "")]
		public static unsafe byte[] GetSequenceNumberBytes (int sequenceNumber)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (sequenceNumber);
			return ToByteArrayResult (_members.StaticMethods.InvokeObjectMethod ("getSequenceNumberBytes.(I)[B", args));
		}

		/// <summary>
		/// Takes a whole PDU byte array and returns a primitive int.
		/// </summary>
		[Register ("getSequenceNumberFromPDU", "([B)I", "")]
		public static unsafe int GetSequenceNumberFromPDU (byte[] pdu)
		{
			IntPtr nativeBytes = JNIEnv.NewArray (pdu);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeBytes);
				return _members.StaticMethods.InvokeInt32Method ("getSequenceNumberFromPDU.([B)I", args);
			} finally {
				ReleaseArray (nativeBytes, pdu);
			}
		}

		/// <summary>
		/// Same marshalling as GetDstAddress: the array is copied in and back, and a converted byte
		/// array is returned.
		/// </summary>
		[Register ("getSrcAddress", "([B)[B", "")]
		public static unsafe byte[] GetSrcAddress (byte[] pdu)
		{
			IntPtr nativeBytes = JNIEnv.NewArray (pdu);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeBytes);
				return ToByteArrayResult (_members.StaticMethods.InvokeObjectMethod ("getSrcAddress.([B)[B", args));
			} finally {
				ReleaseArray (nativeBytes, pdu);
			}
		}

		/// <summary>
		/// Returns a java.util.UUID wrapper rather than a System.Guid.
		/// </summary>
		[Register ("getUuid", "(Ljava/lang/String;)Ljava/util/UUID;", "")]
		public static unsafe Java.Util.UUID GetUuid (string uuidHex)
		{
			IntPtr nativeString = JNIEnv.NewString (uuidHex);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeString);
				JniObjectReference result = _members.StaticMethods.InvokeObjectMethod ("getUuid.(Ljava/lang/String;)Ljava/util/UUID;", args);
				// GetObject wraps the returned reference as a UUID peer and takes over its local
				// reference.
				return Java.Lang.Object.GetObject<Java.Util.UUID> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeString);
			}
		}

		/// <summary>
		/// Byte array in, primitive int out, with the usual copy back to the caller.
		/// </summary>
		[Register ("getValue", "([B)I", "")]
		public static unsafe int GetValue (byte[] bytes)
		{
			IntPtr nativeBytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeBytes);
				return _members.StaticMethods.InvokeInt32Method ("getValue.([B)I", args);
			} finally {
				ReleaseArray (nativeBytes, bytes);
			}
		}

		/// <summary>
		/// The hex string is copied into a Java string; the int result needs no conversion.
		/// </summary>
		[Register ("hexToInt", "(Ljava/lang/String;)I", "")]
		public static unsafe int HexToInt (string hex)
		{
			IntPtr nativeString = JNIEnv.NewString (hex);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeString);
				return _members.StaticMethods.InvokeInt32Method ("hexToInt.(Ljava/lang/String;)I", args);
			} finally {
				JNIEnv.DeleteLocalRef (nativeString);
			}
		}

		/// <summary>
		/// String in and string out; the argument's Java copy is freed in finally, while the
		/// result's local reference is released by ToStringResult.
		/// </summary>
		[Register ("imeiFromUUID", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string ImeiFromUUID (string uuid)
		{
			IntPtr nativeString = JNIEnv.NewString (uuid);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeString);
				return ToStringResult (_members.StaticMethods.InvokeObjectMethod ("imeiFromUUID.(Ljava/lang/String;)Ljava/lang/String;", args));
			} finally {
				JNIEnv.DeleteLocalRef (nativeString);
			}
		}

		/// <summary>
		/// A primitive int goes in and the returned Java byte[] is copied into a new managed array.
		/// </summary>
		[Register ("intToBytes", "(I)[B", "")]
		public static unsafe byte[] IntToBytes (int i)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (i);
			return ToByteArrayResult (_members.StaticMethods.InvokeObjectMethod ("intToBytes.(I)[B", args));
		}

		/// <summary>
		/// Boolean results come from InvokeBooleanMethod as a C# bool.
		/// </summary>
		[Register ("isDefaultPublishTtl", "(I)Z", "")]
		public static unsafe bool IsDefaultPublishTtl (int publishTtl)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (publishTtl);
			return _members.StaticMethods.InvokeBooleanMethod ("isDefaultPublishTtl.(I)Z", args);
		}

		/// <summary>
		/// The string argument is copied to Java and freed afterward; the check itself runs in
		/// Java.
		/// </summary>
		[Register ("isUuidPattern", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsUuidPattern (string uuidHex)
		{
			IntPtr nativeString = JNIEnv.NewString (uuidHex);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeString);
				return _members.StaticMethods.InvokeBooleanMethod ("isUuidPattern.(Ljava/lang/String;)Z", args);
			} finally {
				JNIEnv.DeleteLocalRef (nativeString);
			}
		}

		/// <summary>
		/// Same single-int-to-bool shape as IsDefaultPublishTtl, but it calls a different Java
		/// method.
		/// </summary>
		[Register ("isValidDefaultTtl", "(I)Z", "")]
		public static unsafe bool IsValidDefaultTtl (int ttl)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (ttl);
			return _members.StaticMethods.InvokeBooleanMethod ("isValidDefaultTtl.(I)Z", args);
		}

		/// <summary>
		/// Passes the opcode as a JNI int and returns the Java boolean.
		/// </summary>
		[Register ("isValidOpcode", "(I)Z", "")]
		public static unsafe bool IsValidOpcode (int opCode)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (opCode);
			return _members.StaticMethods.InvokeBooleanMethod ("isValidOpcode.(I)Z", args);
		}

		/// <summary>
		/// The parameters array is copied to Java and then back into the caller's array once the
		/// check returns.
		/// </summary>
		[Register ("isValidParameters", "([B)Z", "")]
		public static unsafe bool IsValidParameters (byte[] parameters)
		{
			IntPtr nativeBytes = JNIEnv.NewArray (parameters);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeBytes);
				return _members.StaticMethods.InvokeBooleanMethod ("isValidParameters.([B)Z", args);
			} finally {
				ReleaseArray (nativeBytes, parameters);
			}
		}

		/// <summary>
		/// Single int argument with a boolean result; no references are created.
		/// </summary>
		[Register ("isValidSequenceNumber", "(I)Z", "")]
		public static unsafe bool IsValidSequenceNumber (int sequenceNumber)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (sequenceNumber);
			return _members.StaticMethods.InvokeBooleanMethod ("isValidSequenceNumber.(I)Z", args);
		}

		/// <summary>
		/// Calls a different Java method from IsValidDefaultTtl, although the argument shape is the
		/// same.
		/// </summary>
		[Register ("isValidTtl", "(I)Z", "")]
		public static unsafe bool IsValidTtl (int ttl)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (ttl);
			return _members.StaticMethods.InvokeBooleanMethod ("isValidTtl.(I)Z", args);
		}

		/// <summary>
		/// Takes the model id as an int and returns Java's boolean unchanged.
		/// </summary>
		[Register ("isVendorModel", "(I)Z", "")]
		public static unsafe bool IsVendorModel (int modelId)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (modelId);
			return _members.StaticMethods.InvokeBooleanMethod ("isVendorModel.(I)Z", args);
		}

		/// <summary>
		/// Returns a boxed java.lang.Long wrapper created by GetObject, not a C# long.
		/// </summary>
		[Register ("parseTimeStamp", "(Ljava/lang/String;)Ljava/lang/Long;", "")]
		public static unsafe Java.Lang.Long ParseTimeStamp (string timestamp)
		{
			IntPtr nativeString = JNIEnv.NewString (timestamp);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeString);
				JniObjectReference result = _members.StaticMethods.InvokeObjectMethod ("parseTimeStamp.(Ljava/lang/String;)Ljava/lang/Long;", args);
				return Java.Lang.Object.GetObject<Java.Lang.Long> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeString);
			}
		}

		/// <summary>
		/// Java's byte is signed, so the result is returned as sbyte; a value above 127 arrives
		/// negative.
		/// </summary>
		[Register ("parseUpdateFlags", "(II)B", "")]
		public static unsafe sbyte ParseUpdateFlags (int keyRefreshFlag, int ivUpdateFlag)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (keyRefreshFlag);
			args [1] = new JniArgumentValue (ivUpdateFlag);
			return _members.StaticMethods.InvokeSByteMethod ("parseUpdateFlags.(II)B", args);
		}

		/// <summary>
		/// The key index array goes to Java and back, and an int comes out.
		/// </summary>
		[Register ("removeKeyIndexPadding", "([B)I", "")]
		public static unsafe int RemoveKeyIndexPadding (byte[] keyIndex)
		{
			IntPtr nativeBytes = JNIEnv.NewArray (keyIndex);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeBytes);
				return _members.StaticMethods.InvokeInt32Method ("removeKeyIndexPadding.([B)I", args);
			} finally {
				ReleaseArray (nativeBytes, keyIndex);
			}
		}

		/// <summary>
		/// The hex string becomes a Java string, and the returned Java byte[] is copied into a new
		/// managed array.
		/// </summary>
		[Register ("toByteArray", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] ToByteArray (string hexString)
		{
			IntPtr nativeString = JNIEnv.NewString (hexString);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeString);
				return ToByteArrayResult (_members.StaticMethods.InvokeObjectMethod ("toByteArray.(Ljava/lang/String;)[B", args));
			} finally {
				JNIEnv.DeleteLocalRef (nativeString);
			}
		}

		/// <summary>
		/// Java's byte is signed, so the argument is an sbyte: the raw byte 0xFF must be passed as
		/// unchecked((sbyte)0xFF), which is -1.
		/// </summary>
		[Register ("unsignedByteToInt", "(B)I", "")]
		public static unsafe int UnsignedByteToInt (sbyte b)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (b);
			return _members.StaticMethods.InvokeInt32Method ("unsignedByteToInt.(B)I", args);
		}

		/// <summary>
		/// Both bytes are signed as in UnsignedByteToInt and are passed in the order b0 then b1.
		/// </summary>
		[Register ("unsignedBytesToInt", "(BB)I", "")]
		public static unsafe int UnsignedBytesToInt (sbyte b0, sbyte b1)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (b0);
			args [1] = new JniArgumentValue (b1);
			return _members.StaticMethods.InvokeInt32Method ("unsignedBytesToInt.(BB)I", args);
		}

		/// <summary>
		/// Both Java strings are created before the try block, so that both are in place when the
		/// arguments are packed.
		/// </summary>
		[Register ("uuidCompareByIMEI", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public static unsafe bool UuidCompareByIMEI (string uuid1, string uuid2)
		{
			IntPtr nativeFirst = JNIEnv.NewString (uuid1);
			IntPtr nativeSecond = JNIEnv.NewString (uuid2);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (nativeFirst);
				args [1] = new JniArgumentValue (nativeSecond);
				return _members.StaticMethods.InvokeBooleanMethod ("uuidCompareByIMEI.(Ljava/lang/String;Ljava/lang/String;)Z", args);
			} finally {
				// Each of the two Java strings is freed separately once the comparison returns.
				JNIEnv.DeleteLocalRef (nativeFirst);
				JNIEnv.DeleteLocalRef (nativeSecond);
			}
		}

		/// <summary>
		/// Same marshalling as ImeiFromUUID, but it calls the Java method that maps in the other
		/// direction.
		/// </summary>
		[Register ("uuidFromIMEI", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string UuidFromIMEI (string imei)
		{
			IntPtr nativeString = JNIEnv.NewString (imei);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeString);
				return ToStringResult (_members.StaticMethods.InvokeObjectMethod ("uuidFromIMEI.(Ljava/lang/String;)Ljava/lang/String;", args));
			} finally {
				JNIEnv.DeleteLocalRef (nativeString);
			}
		}

		/// <summary>
		/// Passes the UUID wrapper's handle (null becomes a zero handle) and copies the returned
		/// byte[] into a new managed array.
		/// </summary>
		[Register ("uuidToBytes", "(Ljava/util/UUID;)[B", "")]
		public static unsafe byte[] UuidToBytes (Java.Util.UUID uuid)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (uuid == null ? IntPtr.Zero : uuid.Handle);
				return ToByteArrayResult (_members.StaticMethods.InvokeObjectMethod ("uuidToBytes.(Ljava/util/UUID;)[B", args));
			} finally {
				GC.KeepAlive (uuid);
			}
		}

		/// <summary>
		/// Overload that takes the UUID as text; the signature selects the Java method with a
		/// String parameter.
		/// </summary>
		[Register ("uuidToHex", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string UuidToHex (string uuid)
		{
			IntPtr nativeString = JNIEnv.NewString (uuid);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeString);
				return ToStringResult (_members.StaticMethods.InvokeObjectMethod ("uuidToHex.(Ljava/lang/String;)Ljava/lang/String;", args));
			} finally {
				JNIEnv.DeleteLocalRef (nativeString);
			}
		}

		/// <summary>
		/// Overload that takes the UUID wrapper; the string and UUID versions are separate Java
		/// methods told apart by signature.
		/// </summary>
		[Register ("uuidToHex", "(Ljava/util/UUID;)Ljava/lang/String;", "")]
		public static unsafe string UuidToHex (Java.Util.UUID uuid)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (uuid == null ? IntPtr.Zero : uuid.Handle);
				return ToStringResult (_members.StaticMethods.InvokeObjectMethod ("uuidToHex.(Ljava/util/UUID;)Ljava/lang/String;", args));
			} finally {
				GC.KeepAlive (uuid);
			}
		}

		/// <summary>
		/// Takes an Android Context and a boxed Integer; both handles are passed as they are, and
		/// null becomes a zero handle.
		/// </summary>
		[Register ("validateIvIndexInput", "(Landroid/content/Context;Ljava/lang/Integer;)Z", "")]
		public static unsafe bool ValidateIvIndexInput (global::Android.Content.Context context, Java.Lang.Integer ivIndex)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				args [1] = new JniArgumentValue (ivIndex == null ? IntPtr.Zero : ivIndex.Handle);
				return _members.StaticMethods.InvokeBooleanMethod ("validateIvIndexInput.(Landroid/content/Context;Ljava/lang/Integer;)Z", args);
			} finally {
				// Both wrappers stay reachable until the call returns, so their Java references
				// cannot be collected during it.
				GC.KeepAlive (context);
				GC.KeepAlive (ivIndex);
			}
		}

		/// <summary>
		/// Same Java method name as above but with a String parameter, so the input is copied into
		/// a Java string and freed afterward.
		/// </summary>
		[Register ("validateIvIndexInput", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool ValidateIvIndexInput (global::Android.Content.Context context, string input)
		{
			IntPtr nativeString = JNIEnv.NewString (input);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				args [1] = new JniArgumentValue (nativeString);
				return _members.StaticMethods.InvokeBooleanMethod ("validateIvIndexInput.(Landroid/content/Context;Ljava/lang/String;)Z", args);
			} finally {
				// Frees the argument string and then keeps the Context wrapper alive until the
				// call has returned.
				JNIEnv.DeleteLocalRef (nativeString);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Same pattern as the string overload of ValidateIvIndexInput: a Context handle plus a
		/// Java string that is freed in finally.
		/// </summary>
		[Register ("validateKeyIndexInput", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool ValidateKeyIndexInput (global::Android.Content.Context context, string input)
		{
			IntPtr nativeString = JNIEnv.NewString (input);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				args [1] = new JniArgumentValue (nativeString);
				return _members.StaticMethods.InvokeBooleanMethod ("validateKeyIndexInput.(Landroid/content/Context;Ljava/lang/String;)Z", args);
			} finally {
				JNIEnv.DeleteLocalRef (nativeString);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// A single string argument and a boolean result; the Java copy of the key string is freed
		/// once the call has finished.
		/// </summary>
		[Register ("validateKeyInput", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool ValidateKeyInput (string key)
		{
			IntPtr nativeString = JNIEnv.NewString (key);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeString);
				return _members.StaticMethods.InvokeBooleanMethod ("validateKeyInput.(Ljava/lang/String;)Z", args);
			} finally {
				JNIEnv.DeleteLocalRef (nativeString);
			}
		}

		/// <summary>
		/// Same shape as ValidateKeyInput, but it calls a separately named Java method.
		/// </summary>
		[Register ("validateNetworkKeyInput", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool ValidateNetworkKeyInput (string networkKey)
		{
			IntPtr nativeString = JNIEnv.NewString (networkKey);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeString);
				return _members.StaticMethods.InvokeBooleanMethod ("validateNetworkKeyInput.(Ljava/lang/String;)Z", args);
			} finally {
				JNIEnv.DeleteLocalRef (nativeString);
			}
		}

		/// <summary>
		/// Primitive int in and boolean out; nothing needs to be released.
		/// </summary>
		[Register ("validatePublishRetransmitIntervalSteps", "(I)Z", "")]
		public static unsafe bool ValidatePublishRetransmitIntervalSteps (int intervalSteps)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (intervalSteps);
			return _members.StaticMethods.InvokeBooleanMethod ("validatePublishRetransmitIntervalSteps.(I)Z", args);
		}

		/// <summary>
		/// Last of the int validators: the count goes to Java as a JNI int and Java's boolean comes
		/// back as a C# bool.
		/// </summary>
		[Register ("validateRetransmitCount", "(I)Z", "")]
		public static unsafe bool ValidateRetransmitCount (int retransmitCount)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (retransmitCount);
			return _members.StaticMethods.InvokeBooleanMethod ("validateRetransmitCount.(I)Z", args);
		}
	}
}
