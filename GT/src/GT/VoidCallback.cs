namespace GT
{
    public delegate void VoidCallback();
}
