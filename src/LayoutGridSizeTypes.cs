//Square layout presets, in the order CycleSquareDimensions goes
public enum LayoutGridSizeTypes
{
    Small_4x4,
    Medium_8x8,
    Large_12x12,
    Huge_16x16
}
