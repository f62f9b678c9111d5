using System;
using System.Linq;

namespace License
{
    /// <summary>
    /// activation status
    /// </summary>
    public enum States
    {
        /// <summary>
        /// kod niueuzywany, gotowy do wpisania
        /// </summary>
        Free,
        /// <summary>
        /// kod uzyty, nie mozliwy do powtornego wpisania
        /// </summary>
        Activated,
        /// <summary>
        /// zla repozytorium, kod wadliwy
        /// </summary>
        Error
    }



    /// <summary>
    /// base acctivation error
    /// </summary>
    public class ActivationError : Exception
    {

    }
    /// <summary>
    /// no code application side
    /// </summary>
    public class EmptyCodeError : ActivationError
    {

    }
    /// <summary>
    /// code brak accord to code generator
    /// </summary>
    public class InvalidCodeError : ActivationError
    {

    }
    /// <summary>
    /// network error
    /// </summary>
    public class ConectionError : ActivationError
    {

    }
    /// <summary>
    /// network tiemout
    /// </summary>
    public class ConectionTimeOutError : ActivationError
    {

    }
    /// <summary>
    /// network error broken connection
    /// </summary>
    public class ConnectionHaveBeenBroken : ActivationError
    {

    }

    /// <summary>
    /// elevated pemrmiions required error
    /// </summary>
    public class ElevatedPermisionsRequiredError : ActivationError
    {

    }
    
    /// <summary>
    /// application state error
    /// </summary>
    public class ApplicationNotInstalledError : ActivationError
    {

    }
    /// <summary>
    /// status error
    /// </summary>
    public class CodeHaveBeedActivatedBefore : ActivationError
    {

    }
    /// <summary>
    /// license status error
    /// </summary>
    public class CodeHasBeedUpdated : ActivationError
    {

    }
    /// <summary>
    /// repository status error
    /// </summary>
    public class BeforeActivationReturnOldDocError : ActivationError
    {

    }
    /// <summary>
    /// activation error
    /// </summary>
    public class CodeHasBeedLocked : ActivationError
    {

    }




    /// <summary>
    /// error in protocol
    /// </summary>
    public class UnhandeledRequest : ActivationError
    {

    }
    /// <summary>
    /// repository state message
    /// </summary>
    public class LicenseExpiredError : ActivationError
    {

    }
    /// <summary>
    /// repository state message
    /// </summary>
    public class CodeUnknownError : ActivationError
    {

    }
    /// <summary>
    /// state message from repository
    /// </summary>
    public class InvalidPCError : ActivationError
    {

    }
    /// <summary>
    /// db error
    /// </summary>
    public class DBIsNotRuningError : ActivationError
    {

    }
    /// <summary>
    /// db error
    /// </summary>
    public class DBOperationError : ActivationError
    {

    }

    /// <summary>
    /// return NULL strings from registry
    /// </summary>
    public class NullResponseError : ActivationError
    {

    }

    /// <summary>
    /// return NULL strings from registry that can not be explained
    /// </summary>
    public class FailedToSaveLicense : ActivationError
    {

    }
}
