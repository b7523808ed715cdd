/*
 * Prepares and queues the device commands for one fluorescence reading run, then reports the
 * outcome once the queue has drained. Start sets the gain and resolves source and detector
 * positions from OpticsConfiguration for the acquisition's channel. It fills CommandsQueue in a
 * fixed order and hands off to base.Start, so Acquisition, OpticsConfiguration and
 * GetLastAcquisition must be set beforehand. When IsReadyToComplete sees no pending commands,
 * FinalizeStep scales the temperature readings and raises AcquisitionCompleted. It then either
 * publishes FluorescenceDataAcquired or reports an AcquisitionStepException, depending on the
 * result of the last-acquisition command.
 */
#pragma warning disable 1591

namespace Device.VALRIFEN.Steps
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Diagnostics.CodeAnalysis;
  using System.Threading;
  using Device.ApplicationInterface.Events;
  using Device.ApplicationInterface.ObjectModel.DeviceRunProfile;
  using Device.VALRIFEN.Commands;
  using Device.VALRIFEN.Configuration;
  using Device.VALRIFEN.Events;
  using Device.VALRIFEN.Exceptions;
  using Device.VALRIFEN.Interfaces;
  using Device.VALRIFEN.Resources;

  public partial class AcquisitionStep : Step, IAcquisitionStep
{
  /// <summary>
  /// Fixed count given to the start command as its number of revolutions with readings, and exposed
  /// through NumberOfReadings.
  /// </summary>
  private const int NUMBER_OF_READINGS = 20;
  private readonly MoveSourceCommand moveExitationSourceCommand;
  private readonly MoveDetectorCommand moveEmissionDetectorCommand;
  private readonly TurnOnSourceCommand turnOnSourceCommand;
  private readonly TurnOffSourceCommand turnOffSourceCommand;
  private readonly SetGainCommand setGainCommand;
  private readonly StartAcquisitionCommand startAcquisitionCommand;
  private readonly GetTemperatureCommand getChamberTemperatureCommand;
  private readonly GetAmbientTemperatureCommand getAmbientTemperatureCommand;
  /// <summary>
  /// Created once in the constructor and returned by reference from RawData, so callers share and
  /// can change this same list.
  /// </summary>
  private readonly List<UInt16> rawData;
  
  private double gain;
  /// <summary>
  /// Backing delegates for the two custom events; they are null while nobody is subscribed and are
  /// changed only through the CompareExchange loops below.
  /// </summary>
  private EventHandler<StepEventArgs> acquisitionReadyHandler;
  private EventHandler<StepEventArgs> acquisitionCompletedHandler;

  private int numberOfWells;
  private double[] normalizedRawData;
  private bool publishEvents;
  private Acquisition currentAcquisition; 

  /// <summary>
  /// Each command object is created once and reused, so every Start overwrites the values it set on
  /// them in the previous run.
  /// </summary>
  public AcquisitionStep()
  {
    moveExitationSourceCommand = new MoveSourceCommand();
    moveEmissionDetectorCommand = new MoveDetectorCommand();
    turnOnSourceCommand = new TurnOnSourceCommand();
    turnOffSourceCommand = new TurnOffSourceCommand();
    setGainCommand = new SetGainCommand();
    startAcquisitionCommand = new StartAcquisitionCommand();
    getChamberTemperatureCommand = new GetTemperatureCommand();
    getAmbientTemperatureCommand = new GetAmbientTemperatureCommand();
    rawData = new List<UInt16>();
    }
    
    public event EventHandler<StepEventArgs> AcquisitionIsReady
    {
      add
      {
        EventHandler<StepEventArgs> original;
        EventHandler<StepEventArgs> combinedHandler;

        // Lock-free subscribe: read the current delegate, build the combined one, and retry if
        // another thread replaced the field in between. This way concurrent subscriptions are not
        // lost. Combine with a null original simply yields the new handler.
        do
        {
          original = this.acquisitionReadyHandler;
          combinedHandler = (EventHandler<StepEventArgs>)Delegate.Combine(original, value);
        }
        while (original != Interlocked.CompareExchange<EventHandler<StepEventArgs>>(ref this.acquisitionReadyHandler, combinedHandler, original));
      }

      remove
      {
        EventHandler<StepEventArgs> original;
        EventHandler<StepEventArgs> combinedHandler;

        do
        {
          original = this.acquisitionReadyHandler;
          // Remove returns the original unchanged when the handler is not subscribed, and null
          // after the last handler is removed, which the notify methods check for.
          combinedHandler = (EventHandler<StepEventArgs>)Delegate.Remove(original, value);
        }
        while (original != Interlocked.CompareExchange<EventHandler<StepEventArgs>>(ref this.acquisitionReadyHandler, combinedHandler, original));
      }
    }

    public event EventHandler<StepEventArgs> AcquisitionCompleted
    {
      add
      {
        EventHandler<StepEventArgs> original;
        EventHandler<StepEventArgs> combinedHandler;

        // Same retry pattern as AcquisitionIsReady, applied to the completion delegate.
        do
        {
          original = this.acquisitionCompletedHandler;
          combinedHandler = (EventHandler<StepEventArgs>)Delegate.Combine(original, value);
        }
        while (original != Interlocked.CompareExchange<EventHandler<StepEventArgs>>(ref this.acquisitionCompletedHandler, combinedHandler, original));
      }

      remove
      {
        EventHandler<StepEventArgs> original;
        EventHandler<StepEventArgs> combinedHandler;

        do
        {
          original = this.acquisitionCompletedHandler;
          combinedHandler = (EventHandler<StepEventArgs>)Delegate.Remove(original, value);
        }
        while (original != Interlocked.CompareExchange<EventHandler<StepEventArgs>>(ref this.acquisitionCompletedHandler, combinedHandler, original));
      }
    }
    
    public int NumberOfWells
    {
      get { return this.numberOfWells; }
      set { this.numberOfWells = value; }
    }

    public List<UInt16> RawData
    {
      get { return this.rawData; }
    }

    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "JD: There should be an array returned.")]
    public double[] NormalizedRawData
    {
      get { return this.normalizedRawData; }
      private set { this.normalizedRawData = value; }
    }

    public bool PublishEventsActivated
    {
      get { return this.publishEvents; }
      set { this.publishEvents = value; }
    }
    
    public double Gain
    {
      get { return this.gain; }
      set { this.gain = value; }
    }

    public Acquisition Acquisition
    {
      get { return this.currentAcquisition; }
      private set { this.currentAcquisition = value; }
    }

    /// <summary>
    /// Always 20; Start copies it into the start-acquisition command.
    /// </summary>
    public int NumberOfReadings
    {
      get { return AcquisitionStep.NUMBER_OF_READINGS; }
    }

  protected GetLastAcquisitionCommand GetLastAcquisition
  {
      get;
      set;
  }

  public double ChamberTemperature
  {
    get;
    private set;
  }

  public double AmbientTemperature
  {
    get;
    private set;
  }

  [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff", Justification = "JD: Casing is correct.")]
  public bool TurnOffSourceOnCompletion
  {
    get;
    set;
  }

  public OpticsConfiguration OpticsConfiguration
  {
    get;
    set;
  }

    [SuppressMessage(
      "Microsoft.Globalization",
      "CA1303",
      Justification = "That is an technical string.")]
    public override void Start()
    {
      Logger.Info(Messages.LogMessage_AcquisitionStep_Start);

      // The conversion from the user gain to a machine gain is done inside the command; only the
      // user value is logged here.
      this.setGainCommand.SetMachineGainFromUserDefinedGain(this.Gain);
      Logger.Info("Setting gain : "+this.Gain+" calculated machine gain");

      // The emitter id resolves the source position twice, once for moving the source and once for
      // the turn-on command, so both target the same slot.
      this.moveExitationSourceCommand.ValuePositionConversion = this.OpticsConfiguration.GetSourcePositionById(this.Acquisition.Channel.EmitterId);
      this.moveEmissionDetectorCommand.ValuePositionConversion = this.OpticsConfiguration.GetDetectorPositionById(this.Acquisition.Channel.DetectorId);
      this.turnOnSourceCommand.ValuePositionConversion = this.OpticsConfiguration.GetSourcePositionById(this.Acquisition.Channel.EmitterId);

      this.startAcquisitionCommand.ValueNumberOfRevolutionsWithReadingsConversion = this.NumberOfReadings;

      // Queued order: set gain, move the source, switch it on, position the detector, start
      // reading, then fetch the last acquisition. FinalizeStep inspects the result of that final
      // fetch.
      this.CommandsQueue.AddRange(
        new CommandBase[] 
        {
           this.setGainCommand,
           this.moveExitationSourceCommand,
           this.turnOnSourceCommand,
           this.moveEmissionDetectorCommand,
           this.startAcquisitionCommand,
           this.GetLastAcquisition
        });

      // When this flag is false, no turn-off command is queued and the source is left on after the
      // step.
      if (this.TurnOffSourceOnCompletion)
      {
        this.CommandsQueue.Add(this.turnOffSourceCommand);
      }

      // Temperature reads are appended after the acquisition commands, so they follow the reading
      // in queue order.
      this.CommandsQueue.Add(this.getChamberTemperatureCommand);
      this.CommandsQueue.Add(this.getAmbientTemperatureCommand);

      // Called only after the queue is fully built, because the base step works from
      // CommandsQueue.
      base.Start();
    }

    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "AcquisitionStep", Justification = "Reviewed")]
    [SuppressMessage(
      "Microsoft.Globalization",
      "CA1303:Do not pass literals as localized parameters",
      Justification = "Reviewed")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "AcquisitionStepException", Justification = "JD: Spelling is correct.")]
    protected override void FinalizeStep()
    {
      // Raw readings are scaled differently: chamber divided by 100, ambient by 10. For example, a
      // raw 3725 gives 37.25 and a raw 235 gives 23.5.
      this.ChamberTemperature = this.getChamberTemperatureCommand.Value / 100.0;
      this.AmbientTemperature = this.getAmbientTemperatureCommand.Value / 10.0;
      // Runs after the temperatures and before the error check, so AcquisitionCompleted subscribers
      // see ChamberTemperature and AmbientTemperature for this run.
      this.NotifyAcquisitionCompleted();

      // Success is judged only by the last-acquisition command's CommandErrors; errors from the
      // other queued commands are not checked here.
      if (this.GetLastAcquisition.CommandErrors == Device.Infrastructure.ObjectModel.CommandErrors.Success)
      {
        // Publishing needs both the flag and a subscriber. BeginInvoke starts the handler
        // asynchronously, so FinalizeStep does not wait for it.
        if (this.PublishEventsActivated && this.FluorescenceDataAcquired != null)
        {
          this.FluorescenceDataAcquired.BeginInvoke(
            this, 
            new FluorescenceDataAcquiredEventArgs(this.Acquisition, this.NormalizedRawData), 
            null, 
            null);
        }
      }
      else
      {
        if (this.StepExecutionExceptionEvent != null)
        {
          // The message is built by joining two resource strings, and the same text is logged and
          // wrapped in the exception.
          string errorMessage = Messages.AcquisitionStep + Errors.VALRIFEN_DataAcquisitionFailure;

          var stepException = new AcquisitionStepException(errorMessage);
          Logger.Error(errorMessage);
          // The exception is delivered to handlers asynchronously instead of being thrown, so
          // FinalizeStep returns normally on failure.
          this.StepExecutionExceptionEvent.BeginInvoke(this, stepException, null, null);
        }
      }
    }

  [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "AcquisitionStep", Justification = "Reviewed")]
  [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "AcquisitionStepException", Justification = "Reviewed")]
  [SuppressMessage(
    "Microsoft.Globalization",
    "CA1303:Do not pass literals as localized parameters",
    Justification = "Reviewed")]
  internal void NotifyAcquisitionIsReady(bool rotorIsSpinning)
    {
      // Ready handlers run synchronously on the caller's thread, unlike the error notification
      // below, which uses BeginInvoke.
      if (rotorIsSpinning && this.acquisitionReadyHandler != null)
      {
        Logger.Debug(Messages.AcquisitionStep + Errors.AcquisitionStep_AcquisitionIsReady);
        this.acquisitionReadyHandler(this, new StepEventArgs(this));
      }

      // The ready handlers fire only while the rotor spins. A call with rotorIsSpinning false
      // reports not-ready only.
      if (!rotorIsSpinning && this.StepExecutionExceptionEvent != null)
      {
        string errorMessage = Messages.AcquisitionStep + Errors.VALRIFEN_DataAcquisitionNotReady;
        var stepException = new AcquisitionStepException(errorMessage);
        Logger.Error(errorMessage);
        this.StepExecutionExceptionEvent.BeginInvoke(this, stepException, null, null);
      }
    }

    protected void NotifyAcquisitionCompleted()
    {
      // The field is null when nobody subscribed; handlers run synchronously, so FinalizeStep
      // continues only after they return.
      if (this.acquisitionCompletedHandler != null)
      {
        this.acquisitionCompletedHandler(this, new StepEventArgs(this));
      }
    }

    protected override bool IsReadyToComplete()
    {
     // The step counts as complete once no queued command is still pending, whether the commands
     // succeeded or failed.
     return !this.HasPendingCommands;
    }
    
    /// <summary>
    /// Removes, in place, every value farther from the mean than stdDevMultiplier standard
    /// deviations. The comparison is strict: with mean 18, deviation 16 and multiplier 2, the
    /// threshold is 32. A value of 50 differs by exactly 32 and is kept.
    /// </summary>
    private static void RemoveOutliers(IList<int> data, double stdDevMultiplier)
    {
      double avg = Utility.Statistics.Mean(data);
      double stdDev = Utility.Statistics.StandardDeviation(data);
      
      var outliersIndex = new List<int>();
      
      // All indices are tested against the mean and deviation of the full list before anything is
      // removed. It is a single pass, so no statistics are recomputed after removal.
      for (int i = 0; i <= data.Count - 1; ++i)
      {
        if (Math.Abs(data[i] - avg) > (stdDevMultiplier * stdDev))
        {
          outliersIndex.Add(i);
        }
      }
      
      // Indices are collected in ascending order and reversed, so removal starts at the end.
      // Removing from the front first would shift the later indices onto the wrong elements.
      outliersIndex.Reverse();
      
      foreach (int toRemove in outliersIndex)
      {
        data.RemoveAt(toRemove);
      }
    }
}
}

#pragma warning restore 1591
