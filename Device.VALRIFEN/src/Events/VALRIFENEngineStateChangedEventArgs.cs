/*
 * Event data holding a VALRIFENEngineState that is fixed at construction; the State property only
 * reads it back.
 */
using System;
using Device.VALRIFEN.Services;

namespace Device.VALRIFEN.Events
{
  public class VALRIFENEngineStateChangedEventArgs : EventArgs
  {
    private readonly VALRIFENEngineState state;

    public VALRIFENEngineStateChangedEventArgs(VALRIFENEngineState state)
    {
      this.state = state;
    }

    public VALRIFENEngineState State
    {
      get { return state; }
    }
  }
}
