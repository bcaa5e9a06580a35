namespace DordeRo.Services.Plumbing
{
  using System;

  /// <summary>
  /// An enum indicaitng the current status of this job
  /// </summary>
  [Flags]
  public enum JobStatus
  {
    /// <summary>
    /// Job has been created, but not started
    /// </summary>
    Created = 0,
    /// <summary>
    /// Processing has started
    /// </summary>
    Started = 0x01,

    /// <summary>
    /// Job has ended successfully
    /// </summary>
    Success = 0x02,
    /// <summary>
    /// Job has failed most likely because of an exception or a validity check  
    /// </summary>
    Failure = 0x04,
    /// <summary>
    /// Job has been cancelled  
    /// </summary>
    Cancelled = 0x08,
    /// <summary>
    ///  Job has timed out 
    /// </summary>
    TimedOut = 0x10,
    /// <summary>
    ///  Supplied password to job has been incorrect 
    /// </summary>
    InvalidPassword = 0x20,
    /// <summary>
    /// Data passed in is bad or is the wrorng type
    /// </summary>
    BadData = 0x40,
    /// <summary>
    /// Unexpected and unknown results occurred and are unable to continue processing  
    /// </summary>
    InternalError = 0x80,
    /// <summary>
    /// Table content, required by the job, was not found 
    /// </summary>
    NoTables = 0x100,
    /// <summary>
    /// Image content, required by the job, was not found   
    /// </summary>
    NoImages = 0x200,
    /// <summary>
    /// Structure Tree (Tagged content) is missing, required by the job
    /// </summary>
    NoTagged = 0x400,
    /// <summary>
    /// PDF document passed in is not PDF/A compatible
    /// </summary>
    NotPdfA = 0x800,

    //The below are composite values...                                      IMPORTANT FYI
    //These are planned to be deprecated, and is superceded by the actual    IMPORTANT FYI
    //job result code, passed back seperately within JobEventArgs            IMPORTANT FYI
    //Do not use unless very very important                                  IMPORTANT FYI

    /// <summary>
    /// Timed out, Failure
    /// </summary>
    TimedOutFailure = 0x14,
    /// <summary>
    /// Invalid Password, Failure
    /// </summary>
    InvalidPasswordFailure = 0x24,
    /// <summary>
    /// Bad Data, Failure
    /// </summary>
    BadDataFailure = 0x44,
    /// <summary>
    /// Internal Error, Failure
    /// </summary>
    InternalErrorFailure = 0x84,
    /// <summary>
    /// No Tables, Failure
    /// </summary>
    NoTablesFailure = 0x104,
    /// <summary>
    /// No Images, Failure
    /// </summary>
    NoImagesFailure = 0x204,
    /// <summary>
    /// No Tags, Failure
    /// </summary>
    NoTaggedFailure = 0x404,
    /// <summary>
    /// Not PDF-A, Failure
    /// </summary>
    NotPdfAFailure = 0x804
  }
}
