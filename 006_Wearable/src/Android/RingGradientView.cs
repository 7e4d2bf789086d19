/*
 * Draws a filled ring whose colour runs outward from an inner colour to an outer colour,
 * optionally through a middle colour. The constructor reads the colours from XML attributes,
 * together with either an inner radius ratio or an inner radius. Whenever the bounds change,
 * OnLayout turns these into a circular path, a stroke width and a radial gradient shader. OnDraw
 * then strokes that path with the prepared paint.
 */
using System.Linq;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.Core.Content;
using Android = global::Android;
using AndroidX = global::AndroidX;

namespace Wearable.Android;

public sealed class RingGradientView : global::Android.Views.View
{
    readonly int innerColor;
    readonly int outerColor;
    readonly int? halfwayColor;
    /// <summary>
    /// When attributes are given, exactly one of innerRadius and innerRadiusRatio is set, and
    /// OnLayout derives the other from the computed radius. Both stay null when there are no
    /// attributes.
    /// </summary>
    readonly float? innerRadius;
    readonly float? innerRadiusRatio;

    readonly Path paintCircle;
    readonly Paint paint;

    public RingGradientView(Context context) : this(context, null) { }
    public RingGradientView(Context context, IAttributeSet? attrs) : this(context, attrs, 0) { }
    public RingGradientView(Context context, IAttributeSet? attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }
    public RingGradientView(Context context, IAttributeSet? attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
    {
        paintCircle = new Path();
        paint = new Paint(PaintFlags.AntiAlias);
        paint.SetStyle(Paint.Style.Stroke);

        if (attrs != null)
        {
            global::Android.Content.Res.TypedArray? tArray = null;
            int defaultColor = ContextCompat.GetColor(context, global::Android.Resource.Color.Transparent);
            Color defaultColorStruct = new Color(defaultColor);
            try
            {
                tArray = context.ObtainStyledAttributes(attrs, Resource.Styleable.RingGradientView, defStyleAttr, defStyleRes);
                int[] emptyStateSet = View.EmptyStateSet.ToArray();
                innerColor = tArray.GetColorStateList(Resource.Styleable.RingGradientView_innerColor)?.GetColorForState(emptyStateSet, defaultColorStruct) ?? defaultColor;
                outerColor = tArray.GetColorStateList(Resource.Styleable.RingGradientView_outerColor)?.GetColorForState(emptyStateSet, defaultColorStruct) ?? defaultColor;
                halfwayColor = tArray.GetColorStateList(Resource.Styleable.RingGradientView_halfwayColor)?.GetColorForState(emptyStateSet, defaultColorStruct);
                innerRadiusRatio = tArray.GetFloat(Resource.Styleable.RingGradientView_innerRadiusRatio, 0);
                // A ratio of 0 (the default when the attribute is absent) or one above 1 is
                // rejected. The innerRadius dimension, halved, is used instead.
                if (innerRadiusRatio <= 0 || innerRadiusRatio > 1)
                {
                    innerRadiusRatio = null;
                    innerRadius = tArray.GetDimension(Resource.Styleable.RingGradientView_innerRadius, 0) / 2;
                }
                else innerRadius = null;
            }
            catch
            {
                // If reading the attributes fails, the view falls back to a transparent ring with
                // no inner hole.
                innerColor = outerColor = (int)defaultColorStruct;
                halfwayColor = null;
                innerRadius = 0;
                innerRadiusRatio = null;
            }
            finally
            {
                tArray?.Recycle();
            }
        }
    }

    #region Event handlers
    protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
    {
        base.OnLayout(changed, left, top, right, bottom);
        if (!changed) return;

        // Calculate the graph radius (Due to rounding issues, the calculation must be done
        // double floating and truncate.)
        float centerX = (right - left) / 2f;
        float centerY = (bottom - top) / 2f;

        int width = right - left;
        int height = bottom - top;
        int min = width > height ? height : width;
        // The radius is half the shorter side, truncated: a 301 x 201 view gives min 201 and
        // radius 100.
        int radius = min >> 1;

        // Both forms are derived and clamped to the radius. A ratio of 0.6 with radius 100 gives
        // innerRadius 60; an innerRadius of 30 gives ratio 0.3.
        float innerRadius = this.innerRadius ?? ((this.innerRadiusRatio ?? 0) * radius);
        if (innerRadius > radius) innerRadius = radius;
        float innerRadiusRatio = this.innerRadiusRatio ?? ((this.innerRadius ?? 0) / radius);
        if (innerRadiusRatio > 1) innerRadiusRatio = 1;

        paintCircle.Reset();
        paintCircle.AddCircle(centerX, centerY, radius, global::Android.Graphics.Path.Direction.Ccw);
        // The stroke is centred on the circle. With radius 100 and innerRadius 60 it is 80 wide
        // and covers 60 to 140 from the centre; beyond the radius, the clamped gradient shows the
        // last colour.
        paint.StrokeWidth = (radius - innerRadius) * 2;

        var shaderColorPosition = new List<(int ShaderColor, float ShaderPosition)>()
        {
            (innerColor, 0),
            (innerColor, innerRadiusRatio),
            (outerColor, 1),
        };

        if (halfwayColor != null)
        {
            // The middle colour sits halfway between the inner edge and the rim: a ratio of 0.6
            // gives stops 0, 0.6, 0.8 and 1.
            shaderColorPosition.Insert(2, (halfwayColor.Value, (innerRadiusRatio + 1) / 2));
        }

        var shader = new RadialGradient(centerX, centerY, radius, 
            shaderColorPosition.Select(item => item.ShaderColor).ToArray(),
            shaderColorPosition.Select(item => item.ShaderPosition).ToArray(), Shader.TileMode.Clamp!);
        paint.SetShader(shader);
    }
    protected override void OnDraw(Canvas canvas)
    {
        base.OnDraw(canvas);
        canvas.DrawPath(paintCircle, paint);
    }
    #endregion
}
