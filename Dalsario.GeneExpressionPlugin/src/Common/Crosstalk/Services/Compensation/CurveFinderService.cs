/*
 * Picks the tubes whose affected-channel curves serve as references for crosstalk compensation
 * between an origin channel and an affected channel. Both public entry points look up the
 * reference tubes configured for the crosstalk pair and pass them to GenerateReferenceCurves. The
 * NTC variant first removes the NTC tubes and passes the average NTC value as a lower limit. In
 * dynamic mode a tube is kept only if both curves have data, the affected slope exceeds 0.01, the
 * origin slope is positive, its last affected value clears any limit, and the Red-channel check
 * passes. In color-control mode every given tube is kept.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.Enums;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Algorithm;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;
using Dalsario.Common.Crosstalk.Services.Algorithm;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Compensation
{
    public class CurveFinderService : ServiceBase, ICurveFinderService
    {
        /// <summary>
        /// The affected slope must be strictly greater than this to count as real fluorescence,
        /// while the origin slope only has to be above zero.
        /// </summary>
        private const double SlopeThreshold = 0.01;
        private readonly ITubeManipulatorService tubeManipulator;
        private readonly ISlopeCalculatorService slopeCalculator;

        public CurveFinderService( IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, ITubeManipulatorService tubeManipulator, ISlopeCalculatorService slopeCalculator ) : base( eventAggregator, logger )
        {
            this.tubeManipulator = tubeManipulator;
            this.slopeCalculator = slopeCalculator;
        }

        public CompensatedTubesPair<Channel> GetReferenceCurves( CompensatedTubesPair<Channel> originTubesPair, CompensatedTubesPair<Channel> affectedTubesPair, CrosstalkSettings crosstalkSettings, CrosstalkPair crosstalkPair )
        {
            // Single throws unless the settings hold exactly one reference entry for this
            // crosstalk pair.
            ObservableCollection<Tube> tubesToCompensate = crosstalkSettings.ReferenceTubesPairs.Single( pair => pair.CrosstalkPair == crosstalkPair ).Tubes;

            return GenerateReferenceCurves( null, originTubesPair, affectedTubesPair, crosstalkSettings, tubesToCompensate );
        }

        public CompensatedTubesPair<Channel> GetReferenceCurvesBasedOnNTC( CompensatedTubesPair<Channel> originTubesPair,
            CompensatedTubesPair<Channel> affectedTubesPair, CrosstalkSettings crosstalkSettings, CrosstalkPair crosstalkPair, double averageNTC )
        {
            var referenceTubes = crosstalkSettings.ReferenceTubesPairs.Single( pair => pair.CrosstalkPair == crosstalkPair ).Tubes;
            // Unlike the Single above, First accepts several NTC entries for the pair and uses the
            // earliest, but still throws when there is none.
            var ntcTubes = crosstalkSettings.NTCTubes.First( x => x.CrosstalkPair == crosstalkPair ).Tubes;
            // This query is lazy and is enumerated once, inside GenerateReferenceCurves; for
            // example, reference tubes A, B and C with NTC tube B leave A and C.
            var tubesToCompensate = referenceTubes.Where( tube => ntcTubes.All( ntcTube => ntcTube != tube ) );
            // averageNTC becomes the affected-tube limit, so in dynamic mode a tube is also
            // dropped unless its last affected value lies above it.
            return GenerateReferenceCurves( averageNTC, originTubesPair, affectedTubesPair, crosstalkSettings, tubesToCompensate );
        }

        private ChannelTubesPair GenerateReferenceCurves( double? affectedTubeLimit, CompensatedTubesPair<Channel> originTubesPair,
            CompensatedTubesPair<Channel> affectedTubesPair, CrosstalkSettings crosstalkSettings, IEnumerable<Tube> tubesToCompensate )
        {
            // The result is keyed by the affected channel and starts empty, so a reference mode
            // matching neither branch returns a pair with no tubes.
            var referenceCurvesChannelTubePair = new ChannelTubesPair( affectedTubesPair.Key );
            CompensatedTube affectedCompensatedTube, originalCompensatedTube;

            if ( crosstalkSettings.CrosstalkReference == CrosstalkReference.DynamicCrosstalkReference )
            {
                foreach ( var compensatedTube in tubesToCompensate )
                {
                    // Single throws if the tube is missing from either pair or appears in it more
                    // than once.
                    affectedCompensatedTube = affectedTubesPair.Tubes.Single( x => x.Tube == compensatedTube );
                    originalCompensatedTube = originTubesPair.Tubes.Single( x => x.Tube == compensatedTube );

                    // A tube with an empty curve on either side is skipped, which also keeps the
                    // Last call below from running on empty data.
                    if ( affectedCompensatedTube.CompensatedCurve.Data.Count > 0 && originalCompensatedTube.CompensatedCurve.Data.Count > 0 )
                    {
                        double originSlope = slopeCalculator.CalculateSlope( originalCompensatedTube.CompensatedCurve.Data );
                        double affectedChannelSlopeBeforeCompansation = slopeCalculator.CalculateSlope( affectedCompensatedTube.CompensatedCurve.Data );

                        bool isAdditionalCheckForRedChannelSuccessful = AdditionalCheckForRedChannel( affectedTubesPair.Key, originTubesPair.Key,
                            affectedCompensatedTube );

                        // For example, an affected slope of 0.02 passes, while 0.005 fails.
                        bool isPositiveAffectedChannelSlope = affectedChannelSlopeBeforeCompansation > SlopeThreshold;
                        if ( affectedTubeLimit.HasValue )
                        {
                            // With a limit of 120, a tube with slope 0.02 and last value 150 is
                            // kept, while the same tube ending at 100 is dropped.
                            var lastMeasuredCurveChannelValue = affectedCompensatedTube.CompensatedCurve.Data.Last();
                            isPositiveAffectedChannelSlope = (lastMeasuredCurveChannelValue > affectedTubeLimit) && isPositiveAffectedChannelSlope;
                        }

                        // When the Red check fails, the tube is dropped whatever its slopes are.
                        if ( isAdditionalCheckForRedChannelSuccessful )
                        {
                            //Check that there is fluorescence (otherwise no need to compensate)
                            if ( isPositiveAffectedChannelSlope && originSlope > 0 )
                            {
                                referenceCurvesChannelTubePair.Tubes.Add( affectedCompensatedTube );
                            }
                        }
                    }
                }
            }
            else if ( crosstalkSettings.CrosstalkReference == CrosstalkReference.UseColorControlTubes )
            {
                foreach ( var compensatedTube in tubesToCompensate )
                {
                    affectedCompensatedTube = affectedTubesPair.Tubes.Single( x => x.Tube == compensatedTube );

                    // This mode checks neither slope nor data, so every listed tube that is found
                    // is added.
                    referenceCurvesChannelTubePair.Tubes.Add( affectedCompensatedTube );
                }
            }

            return referenceCurvesChannelTubePair;
        }

        /// <summary>
        /// Returns true for any affected channel other than Red. For Red, it compares the last
        /// value of the companion channel from GetPossibleChannel with the last value of the origin
        /// channel, here passed as fluorophore. It returns false when the companion ends higher.
        /// </summary>
        private bool AdditionalCheckForRedChannel( Channel channel, Channel fluorophore, CompensatedTube tube )
        {
            var check = true;
            if ( channel.Name.Equals( "Red", StringComparison.OrdinalIgnoreCase ) )
            {
                check = true;
                string possibleChannel = GetPossibleChannel( channel.Name, fluorophore.Name );
                // If there is no companion channel, or the tube has no data for it, the check
                // stays true.
                if ( !string.IsNullOrEmpty( possibleChannel ) && this.tubeManipulator.Contains( tube.Tube, possibleChannel ) )
                {
                    double possibleChannelLastValue = tubeManipulator.GetFluorescenceData( tube.Tube, possibleChannel ).Last();
                    double fluorophoreLastValue = tubeManipulator.GetFluorescenceData( tube.Tube, fluorophore ).Last();
                    // For example, with origin Yellow the companion is Orange; if Orange ends at
                    // 800 and Yellow at 500, the check fails and the tube is dropped.
                    if ( possibleChannelLastValue > fluorophoreLastValue )
                    {
                        check = false;
                    }
                }
            }
            return check;
        }

        /// <summary>
        /// Red with Yellow gives Orange, and Red with Orange gives Yellow, all compared
        /// case-insensitively; every other combination gives an empty string, which the caller
        /// treats as having no companion.
        /// </summary>
        private string GetPossibleChannel( string channel, string fluorophor )
        {
            string possibleChannel = string.Empty;
            if ( channel.Equals( "Red", StringComparison.OrdinalIgnoreCase ) )
            {
                if ( fluorophor.Equals( "Yellow", StringComparison.OrdinalIgnoreCase ) )
                {
                    possibleChannel = "Orange";
                }
                else if ( fluorophor.Equals( "Orange", StringComparison.OrdinalIgnoreCase ) )
                {
                    possibleChannel = "Yellow";
                }
            }
            return possibleChannel;
        }
    }
}
