using System;

namespace License
{
    /// <summary>
    /// code column error
    /// </summary>
    public class CodeError : Exception
    {

    }
    /// <summary>
    /// code for false application
    /// </summary>
    public class CodeForNoneOfApplicationError : CodeError
    {

    }
    /// <summary>
    /// code checksumm
    /// </summary>
    public class CodeChecksummError : CodeError
    {

    }
    /// <summary>
    /// false typo
    /// </summary>
    public class CodeTypeError : CodeError
    {

    }
}
