/*
 * Hands out display styles for target markers from two fixed sequences built once in the static
 * constructor: a list of marker shapes and a palette of colours. GetUnusedColor scans the palette
 * in order and returns the first colour not already taken. GetNextMarker steps through the shape
 * list cyclically. Both tables are read-only after type initialisation, so instances share them
 * and hold no state of their own.
 */
using Dalsario.GeneExpressionPlugin.Common.UserControls;
using Dalsario.ObjectModel.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class TargetMarkerService : ITargetMarkerService
    {
        /// <summary>
        /// Every MarkerShapeType value except Undefined, in the order Enum.GetValues yields them,
        /// which is ascending by underlying value.
        /// </summary>
        static readonly List<MarkerShapeType> MARKER_SHAPE_TYPES;
        /// <summary>
        /// Fixed palette; its order decides which colour GetUnusedColor picks first.
        /// </summary>
        static readonly List<RgbColor> COLORS;

        static TargetMarkerService()
        {
            // Except is a set operation, so enum names sharing one underlying value appear here
            // only once, and Undefined never appears.
            MARKER_SHAPE_TYPES = ((MarkerShapeType[]) Enum.GetValues(typeof (MarkerShapeType)))
                .Except(new[] {MarkerShapeType.Undefined}).ToList();

            // The position of each entry is significant, since callers receive colours in this
            // exact order as earlier ones become used.
            COLORS = new List<RgbColor>
            {
                new RgbColor(225, 142, 142),
                new RgbColor(154, 205, 255),
                new RgbColor(112, 173, 112),
                new RgbColor(191, 134, 219),
                new RgbColor(255, 216, 152),
                new RgbColor(67, 83, 66),
                new RgbColor(255, 153, 255),
                new RgbColor(204, 204, 255),
                new RgbColor(149, 136, 89),
                new RgbColor(165, 237, 245),
                new RgbColor(101, 99, 157),
                new RgbColor(231, 220, 135),
                new RgbColor(102, 171, 147),
                new RgbColor(132, 80, 112),
                new RgbColor(128, 92, 92),
                new RgbColor(157, 89, 93),
                new RgbColor(115, 134, 185),
                new RgbColor(181, 233, 168),
                new RgbColor(86, 54, 81),
                new RgbColor(156, 135, 119),
                new RgbColor(117, 142, 114),
                new RgbColor(169, 138, 169),
                new RgbColor(77, 66, 86),
                new RgbColor(255, 230, 154),
                new RgbColor(169, 187, 189),
                new RgbColor(228, 226, 255),
                new RgbColor(84, 93, 71),
                new RgbColor(112, 185, 182),
                new RgbColor(238, 204, 255),
                new RgbColor(80, 80, 80),
                new RgbColor(178, 154, 159),
                new RgbColor(204, 217, 255),
                new RgbColor(27, 59, 34),
                new RgbColor(174, 106, 149),
                new RgbColor(152, 173, 255),
                new RgbColor(98, 94, 75),
                new RgbColor(54, 76, 93),
                new RgbColor(168, 178, 196),
                new RgbColor(158, 176, 105),
                new RgbColor(81, 119, 133),
                new RgbColor(181, 167, 190),
                new RgbColor(249, 195, 208),
                new RgbColor(102, 117, 133),
                new RgbColor(54, 82, 60),
                new RgbColor(190, 167, 184),
                new RgbColor(160, 120, 97),
                new RgbColor(135, 139, 95),
                new RgbColor(251, 208, 255),
                new RgbColor(133, 120, 156),
                new RgbColor(191, 173, 116),
                new RgbColor(76, 97, 99),
                new RgbColor(185, 179, 112),
                new RgbColor(141, 219, 232),
                new RgbColor(221, 134, 219),
                new RgbColor(104, 80, 81),
                new RgbColor(129, 167, 213),
                new RgbColor(88, 128, 98),
                new RgbColor(227, 193, 255),
                new RgbColor(156, 143, 119),
                new RgbColor(111, 120, 90),
                new RgbColor(89, 67, 81),
                new RgbColor(187, 152, 255),
                new RgbColor(85, 87, 52),
                new RgbColor(117, 152, 156),
                new RgbColor(81, 80, 104),
                new RgbColor(166, 162, 131),
                new RgbColor(127, 191, 210),
                new RgbColor(204, 164, 125),
                new RgbColor(255, 227, 226),
                new RgbColor(119, 138, 156),
                new RgbColor(127, 156, 119),
                new RgbColor(112, 84, 109),
                new RgbColor(255, 228, 210),
                new RgbColor(130, 133, 96),
                new RgbColor(184, 130, 183),
                new RgbColor(167, 167, 190),
                new RgbColor(204, 204, 184),
                new RgbColor(93, 142, 149),
                new RgbColor(141, 135, 223),
                new RgbColor(197, 204, 184),
                new RgbColor(101, 125, 131),
                new RgbColor(236, 214, 255),
                new RgbColor(141, 111, 111),
                new RgbColor(214, 235, 255),
                new RgbColor(91, 114, 91),
                new RgbColor(136, 90, 149),
                new RgbColor(82, 79, 69),
                new RgbColor(195, 191, 160),
                new RgbColor(186, 186, 204),
                new RgbColor(212, 192, 129),
                new RgbColor(187, 221, 224),
                new RgbColor(110, 107, 138),
                new RgbColor(255, 203, 156),
                new RgbColor(151, 190, 118),
                new RgbColor(115, 139, 83),
                new RgbColor(162, 162, 162),
                new RgbColor(163, 203, 183),
                new RgbColor(158, 124, 118),
            };
        }

        /// <summary>
        /// Linear scan costing up to one Contains call per palette entry. Colours are matched
        /// through the list's Contains, so equality is whatever RgbColor defines.
        /// </summary>
        public RgbColor GetUnusedColor(IList<RgbColor> usedColors)
        {
            // Fallback when every palette colour is already in usedColors, so the method always
            // returns a colour, and palette entries repeat after the palette is exhausted.
            var unsedColor = COLORS[0];
            foreach (var color in COLORS)
            {
                // The first free colour in palette order wins. For example, if usedColors holds
                // only the first two entries, the third entry is returned.
                if (!usedColors.Contains(color))
                {
                    unsedColor = color;
                    break;
                }
            }

            return unsedColor;
        }

        /// <summary>
        /// Returns the shape after the given one, wrapping at the end of the list.
        /// </summary>
        public MarkerShapeType GetNextMarker(MarkerShapeType marker)
        {
            var markerIndex = MARKER_SHAPE_TYPES.IndexOf(marker);
            // A marker not in the list, such as Undefined, restarts at the first shape. So does
            // the last shape. With three shapes, passing the one at index 2 gives 2 + 1 >= 3, so
            // the result is the shape at index 0.
            if (markerIndex == -1 || (markerIndex + 1 >= MARKER_SHAPE_TYPES.Count))
            {
                markerIndex = 0;
            }
            else
            {
                ++markerIndex;
            }
            return MARKER_SHAPE_TYPES[markerIndex];
        }

        /// <summary>
        /// The count excludes Undefined, so callers can tell how many distinct shapes they can
        /// cycle through before GetNextMarker repeats.
        /// </summary>
        public int NumberOfMarkerShapeTypes 
        {
            get { return MARKER_SHAPE_TYPES.Count; }
        }
    }
}
