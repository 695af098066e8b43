using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Game.Tests
{
    // The game's own math on top of the engine's value types: the lossy network packing and CCriticalMath.
    public class MathTests
    {
        // 7 bytes: hundredths of each component, a 17th bit and a sign bit per axis in the last byte.
        [Fact]
        public void LossyVector3RoundTripKeepsSignsHighBitsAndHundredths()
        {
            BitStream writer = new BitStream();
            Vector3 sent = new Vector3(700.25f, -12.345f, -1024.5f);
            CLossyStaticSerializer.SerializeVector3_7bytes(sent, writer);

            Vector3 got = CLossyStaticSerializer.DeserializeVector3_7bytes(writer.AsReading());

            Assert.Equal(700.25f, got.x, 3);
            Assert.Equal(-12.34f, got.y, 3);   // hundredths are floored, not rounded
            Assert.Equal(-1024.5f, got.z, 3);
        }

        // The rotation goes as three Euler angles of 2 bytes each and comes back as the same rotation.
        [Fact]
        public void LossyQuaternionRoundTripGivesTheSameRotation()
        {
            Quaternion sent = Quaternion.LookRotation(new Vector3(-3f, 2f, -5f), new Vector3(0.3f, 1f, 0f));
            BitStream writer = new BitStream();
            CLossyStaticSerializer.SerializeQuaternion_6bytes(sent, writer);

            Quaternion got = CLossyStaticSerializer.DeserializeQuaternion_6bytes(writer.AsReading());

            // Each angle loses under 0.01 degree, so the axes move by well under 0.001.
            Assert.True(((got * Vector3.forward) - (sent * Vector3.forward)).magnitude < 0.001f);
            Assert.True(((got * Vector3.up) - (sent * Vector3.up)).magnitude < 0.001f);
        }

        // 0..360 degrees maps onto a short as hundredths around 180, floored.
        [Fact]
        public void LossyAngleKeepsHundredthsOverTheWholeTurn()
        {
            BitStream writer = new BitStream();
            CLossyStaticSerializer.SerializeAngle_2bytes(0f, writer);
            CLossyStaticSerializer.SerializeAngle_2bytes(90f, writer);
            CLossyStaticSerializer.SerializeAngle_2bytes(359.999f, writer);

            BitStream reader = writer.AsReading();
            Assert.Equal(0f, CLossyStaticSerializer.DeserializeAngle_2bytes(reader), 3);
            Assert.Equal(90f, CLossyStaticSerializer.DeserializeAngle_2bytes(reader), 3);
            Assert.Equal(359.99f, CLossyStaticSerializer.DeserializeAngle_2bytes(reader), 3);
        }

        // CPath builds one curve per axis with smoothed tangents: it passes through its points, bends
        // between them, and holds the end points outside its times.
        [Fact]
        public void PathFollowsSmoothCurvesThroughItsPoints()
        {
            Session.New();
            GameObject go = new GameObject("path");
            go.SetActive(false);   // fields are set before Awake, as a prefab's are
            CPath path = go.AddComponent<CPath>();
            path.m_points = new[] { new Vector3(0f, 0f, 0f), new Vector3(10f, 0f, 0f), new Vector3(10f, 10f, 0f) };
            path.m_forwards = new[] { Vector3.forward, Vector3.forward, Vector3.forward };
            path.m_times = new[] { 0f, 1f, 2f };
            go.SetActive(true);

            AssertNear(new Vector3(10f, 0f, 0f), path.GetPositionByTime(1f));
            // Slopes: x 10 then (10 + 0) / 2 = 5, y 0 then (0 + 10) / 2 = 5; Hermite at the midpoint.
            AssertNear(new Vector3(5.625f, -0.625f, 0f), path.GetPositionByTime(0.5f));
            AssertNear(new Vector3(5.625f, -0.625f, 0f), path.GetPositionByPercent(0.25f));
            AssertNear(new Vector3(10f, 10f, 0f), path.GetPositionByTime(3f));
            AssertNear(new Vector3(0f, 0f, 0f), path.GetPositionByTime(-1f));

            path.AddPathNodeAtStart(new Vector3(5f, 5f, 5f));
            AssertNear(new Vector3(5f, 5f, 5f), path.GetPositionByTime(0f));
            AssertNear(new Vector3(10f, 0f, 0f), path.GetPositionByTime(1f));

            // A path that keeps its nodes' rotation takes each forward as its slopes: nodes a unit apart a second
            // apart, facing along the way, give a straight run at one unit a second.
            GameObject straight = new GameObject("straight");
            straight.SetActive(false);
            CPath steady = straight.AddComponent<CPath>();
            steady.m_ignoreRotation = false;
            steady.m_points = new[] { new Vector3(0f, 0f, 0f), new Vector3(1f, 0f, 0f), new Vector3(2f, 0f, 0f) };
            steady.m_forwards = new[] { Vector3.right, Vector3.right, Vector3.right };
            steady.m_times = new[] { 0f, 1f, 2f };
            straight.SetActive(true);
            AssertNear(new Vector3(0.25f, 0f, 0f), steady.GetPositionByTime(0.25f));
            AssertNear(new Vector3(1.75f, 0f, 0f), steady.GetPositionByTime(1.75f));
        }

        [Fact]
        public void RemainderTakesTheSignOfTheDivisor()
        {
            Assert.Equal(2f, CCriticalMath.Remainder(-1f, 3f), 5);
            Assert.Equal(1.5f, CCriticalMath.Remainder(7.5f, 2f), 5);
            Assert.Equal(-1f, CCriticalMath.Remainder(2f, -3f), 5);
        }

        [Fact]
        public void NormalizeWeightsScalesToASumOfOne()
        {
            IList<float> ws = new List<float> { 1f, 3f, 4f };
            CCriticalMath.NormalizeWeights(ref ws);
            Assert.Equal(new[] { 0.125f, 0.375f, 0.5f }, ws);
        }

        [Fact]
        public void IntersectionOfOverlappingRectsIsTheirCommonPart()
        {
            Rect a = new Rect(0, 0, 10, 20);
            Rect b = new Rect(4, 5, 10, 10);
            Rect result = new Rect();

            CCriticalMath.Intersection(ref a, ref b, ref result);

            Assert.Equal(new Rect(4, 5, 6, 10).ToString(), result.ToString());
            Assert.True(CCriticalMath.Intersects(ref a, ref b));
        }

        // Apart: zero size at the max of the mins. Touching an edge still intersects.
        [Fact]
        public void IntersectionOfSeparateRectsIsEmptyAndTouchingCounts()
        {
            Rect a = new Rect(0, 0, 10, 10);
            Rect far = new Rect(20, 30, 5, 5);
            Rect touching = new Rect(10, 2, 5, 5);
            Rect result = new Rect(1, 1, 1, 1);

            CCriticalMath.Intersection(ref a, ref far, ref result);
            Assert.Equal(new Rect(20, 30, 0, 0).ToString(), result.ToString());
            Assert.False(CCriticalMath.Intersects(ref a, ref far));

            CCriticalMath.Intersection(ref a, ref touching, ref result);
            Assert.Equal(new Rect(10, 2, 0, 5).ToString(), result.ToString());
            Assert.True(CCriticalMath.Intersects(ref a, ref touching));
        }

        [Fact]
        public void BasicPermutationHoldsEachNumberOnce()
        {
            int[] p = CCriticalMath.BasicPermutation(40);
            Assert.Equal(Enumerable.Range(0, 40), p.OrderBy(i => i));
        }

        static void AssertNear(Vector3 expected, Vector3 actual)
        {
            Assert.True((expected - actual).magnitude < 1E-4f, "expected " + expected + ", got " + actual);
        }
    }
}
