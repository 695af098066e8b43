/*
 * Declares exception types with no members; CProfileNameAlreadyExistsException derives from
 * CSuporSystemException.
 */
using System;

public class CMatchIsOver : Exception
{

}

public class CProfileNameAlreadyExistsException : CSuporSystemException
{

}

public class CSuporSystemException : Exception
{

}

public class CNotInAMatch : Exception
{

}
