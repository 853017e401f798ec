//Sizes the city pieces can be, in the order ChangeSize goes
public enum SizeTypes
{
    Small,
    Medium,
    Large
}
