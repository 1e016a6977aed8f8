/*
 * Outcome codes for an asynchronous operation; Success is first, so it is the default zero value.
 */
namespace BrameLinViewer
{
  internal enum EChduAsyncStateError
  {
    Success,
    InternalError,
    Canceld
  }
}
