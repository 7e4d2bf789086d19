/*
 * A parcelable pair of a cache data type and an optional intent, so the two can travel through
 * Android bundles and intents and be rebuilt on the other side.
 */
using System;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.OS;
using Wearable.Common;

namespace Wearable.Android;


public sealed class RecoveryCacheDataInfo : Java.Lang.Object, IParcelable
{
    /// <summary>
    /// Android looks up this static CREATOR field to rebuild instances; the nested Creator calls
    /// the Parcel constructor.
    /// </summary>
    [Java.Interop.ExportField("CREATOR")]
    public static IParcelableCreator GetCreator()
    {
        return DescriptorCreator;
    }
    static IParcelableCreator DescriptorCreator { get; } = new Creator();

    public RecoveryCacheDataType Type { get; }
    public Intent? ReturnIntent { get; }

    public RecoveryCacheDataInfo(RecoveryCacheDataType type, Intent? returnIntent)
    {
        Type = type;
        ReturnIntent = returnIntent;
    }

    /// <summary>
    /// Reads the fields in the order WriteToParcel writes them, the int first and then the intent.
    /// Any int is cast, even one that matches no enum member.
    /// </summary>
    public RecoveryCacheDataInfo(Parcel source)
    {
        Type = (RecoveryCacheDataType)Enum.ToObject(typeof(RecoveryCacheDataType), source.ReadInt());
        ReturnIntent = source.ReadParcelable(Java.Lang.Class.FromType(typeof(Intent)).ClassLoader) as Intent;
    }


    public int DescribeContents() => 0;
    public void WriteToParcel(Parcel? dest, [GeneratedEnum] ParcelableWriteFlags flags)
    {
        dest!.WriteInt(Convert.ToInt32(Type));
        dest.WriteParcelable(ReturnIntent, flags);
    }


    public sealed class Creator : Java.Lang.Object, IParcelableCreator
    {
        public Java.Lang.Object? CreateFromParcel(Parcel? source) => new RecoveryCacheDataInfo(source!);
        public Java.Lang.Object?[] NewArray(int size) => new RecoveryCacheDataInfo[size];
    }
}
