namespace NCXNet
{
    /// <summary>
    /// Sides of a bar as the job file names them, in the order NCX2CamXml maps them.
    /// </summary>
    enum NCXSIDES
    {
        UPPER,
        FRONT,
        RIGHT,
        REAR,
        LEFT,
        UNDER
    }
}

/// <summary>
/// Sides of a bar in the converter's output, one for each NCXSIDES member.
/// </summary>
enum TORREDEXSIDES
{
    SIDE_UPPER,
    SIDE_FRONT,
    SIDE_RIGHT,
    SIDE_REAR,
    SIDE_LEFT,
    SIDE_UNDER
}
