/*
 * Performs linear interpolation over a list of (x, y) points in either direction. Points are kept
 * in insertion order, and LookupY and LookupX each build a sorted copy on demand and cache it.
 * Every mutating member clears both caches, and the lookups also rebuild a cache whose count no
 * longer matches. AllowExtrapolation decides whether a query beyond the outer points extends the
 * outer segment or returns the end value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Device.Infrastructure.DataTypes;

namespace Device.VALRIFEN.Utility
{
    public class Interpolator
    {
        private readonly List<PointPair> points;
        /// <summary>
        /// Lazy caches sorted with SortByX and SortByY; null means rebuild on the next lookup.
        /// </summary>
        private List<PointPair> pointsSortedByX;
        private List<PointPair> pointsSortedByY;
        private bool allowExtrapolation;

        public Interpolator()
            : this(true)
        {
        }

        public Interpolator(bool allowExtrapolation)
        {
            points = new List<PointPair>();
            AllowExtrapolation = allowExtrapolation;
        }

        /// <summary>
        /// Copies each point into a new PointPair but always enables extrapolation, whatever the
        /// source's setting.
        /// </summary>
        public Interpolator(Interpolator copySource)
            : this(true)
        {
            foreach (PointPair point in copySource.points)
            {
                points.Add(new PointPair(point.Xvalue, point.Yvalue));
            }
        }

        public PointPair this[int index]
        {
            get { return points[index]; }
            // Replacing a point leaves the count unchanged, so the cached sorted lists are dropped
            // here, as AddPoint does.
            set
            {
                points[index] = value;
                pointsSortedByX = null;
                pointsSortedByY = null;
            }
        }

        public int Count
        {
            get { return points.Count; }
        }

        public bool AllowExtrapolation
        {
            get { return allowExtrapolation; }
            set { allowExtrapolation = value; }
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "xvalue",
            Justification = "Reviewed")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "yvalue",
            Justification = "MR: The spelling is as it should be.")]
        public void AddPoint(double xvalue, double yvalue)
        {
            var pp = new PointPair(xvalue, yvalue);
            points.Add(pp);
            pointsSortedByX = null;
            pointsSortedByY = null;
        }

        public void InsertPoint(int index, PointPair pointPair)
        {
            points.Insert(index, pointPair);
            pointsSortedByX = null;
            pointsSortedByY = null;
        }

        public void Clear()
        {
            points.Clear();
            pointsSortedByX = null;
            pointsSortedByY = null;
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "xvalue",
            Justification = "MR: The spelling is as it should be.")]
        public double LookupY(double xvalue)
        {
            PointPair pt1;
            PointPair pt2;

            // The count check also catches points added straight through the Points list, which
            // bypasses cache clearing.
            if (pointsSortedByX == null || pointsSortedByX.Count != points.Count)
            {
                pointsSortedByX = new List<PointPair>(points);
                pointsSortedByX.Sort(new SortByX());
            }

            // An exact hit returns the stored y directly; otherwise BinarySearch gives the bitwise
            // complement of the insertion point, which the next step undoes.
            int index = pointsSortedByX.BinarySearch(new PointPair(xvalue, double.NaN), new SortByX());

            if (index >= 0)
                return pointsSortedByX[index].Yvalue;

            index = ~index;

            // Insertion point 0 means x lies below the smallest x, so the two lowest points define
            // the line, or the lowest point's y is returned when extrapolation is off.
            if (index == 0)
            {
                pt1 = pointsSortedByX[1];
                pt2 = pointsSortedByX[0];
                if (!allowExtrapolation)
                    return pt2.Yvalue;
            }
            else if (index >= pointsSortedByX.Count)
            {
                // Past the last point the two highest points are used, or the highest y is
                // returned when extrapolation is off.
                pt1 = pointsSortedByX[pointsSortedByX.Count - 1];
                pt2 = pointsSortedByX[pointsSortedByX.Count - 2];
                if (!allowExtrapolation)
                    return pt1.Yvalue;
            }
            else
            {
                // Inside the range x falls between the neighbours at index - 1 and index.
                pt1 = pointsSortedByX[index];
                pt2 = pointsSortedByX[index - 1];
            }


            // Linear formula through pt2: with pt2 = (0,0), pt1 = (10,20) and x = 4 the slope is 2
            // and the result 8; with extrapolation, x = 15 gives 30.
            double slope = (pt1.Yvalue - pt2.Yvalue)/(pt1.Xvalue - pt2.Xvalue);
            return pt2.Yvalue + ((xvalue - pt2.Xvalue)*slope);
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "yvalue",
            Justification = "MR: The spelling is as it should be.")]
        public double LookupX(double yvalue)
        {
            PointPair pt1;
            PointPair pt2;

            // Mirrors LookupY with the roles of x and y swapped, sorting by y and searching with a
            // NaN x.
            if (pointsSortedByY == null || pointsSortedByY.Count != points.Count)
            {
                pointsSortedByY = new List<PointPair>(points);
                pointsSortedByY.Sort(new SortByY());
            }

            int index = pointsSortedByY.BinarySearch(new PointPair(double.NaN, yvalue), new SortByY());

            if (index >= 0)
                return pointsSortedByY[index].Xvalue;

            index = ~index;

            if (index == 0)
            {
                pt1 = pointsSortedByY[1];
                pt2 = pointsSortedByY[0];
                if (!allowExtrapolation)
                    return pt2.Xvalue;
            }
            else if (index >= pointsSortedByY.Count)
            {
                pt1 = pointsSortedByY[pointsSortedByY.Count - 1];
                pt2 = pointsSortedByY[pointsSortedByY.Count - 2];
                if (!allowExtrapolation)
                    return pt1.Xvalue;
            }
            else
            {
                pt1 = pointsSortedByY[index];
                pt2 = pointsSortedByY[index - 1];
            }


            // Uses the inverse slope: points (0,0) and (10,20) with y = 8 give slope 0.5 and x =
            // 4.
            double slope = (pt1.Xvalue - pt2.Xvalue)/(pt1.Yvalue - pt2.Yvalue);
            return pt2.Xvalue + ((yvalue - pt2.Yvalue)*slope);
        }

        /// <summary>
        /// Exposes the live list, not a copy.
        /// </summary>
        public List<PointPair> Points
        {
            get { return points; }
        }
    }
}
