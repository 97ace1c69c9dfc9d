public partial class NewBasicElementCommonDefaultValues
{
	/// <summary>
	/// Reads the values every element type shares (feed, operations, wall detection, position,
	/// direction and reference) from the element into these defaults.
	/// </summary>
	unsafe public void SetData(CNewBasicElement* rElement)
	{
		eFeedDirection = rElement->getFeedDirection();
		eSpiralOperation = rElement->getSpiralOperation();
		ePreDrillOperation = rElement->getPreDrillOperation();
		dFeedRateFactor = rElement->getFeedRateFactor();
		bWallDetection = rElement->getWallDetection();
		dX_Position = rElement->getX_Position();
		dY_Position = rElement->getY_Position();
		dZ_Position = rElement->getZ_Position();
		dX_Direction = rElement->getX_Direction();
		dY_Direction = rElement->getY_Direction();
		dZ_Direction = rElement->getZ_Direction();
		dX_Reference = rElement->getX_Reference();
		dY_Reference = rElement->getY_Reference();
		dZ_Reference = rElement->getZ_Reference();
	}

	/// <summary>
	/// Writes the shared values onto the element, the reverse of SetData.
	/// </summary>
	unsafe public void GetData(CNewBasicElement* rElement)
	{
		rElement->setFeedDirection((int)eFeedDirection);
		rElement->setSpiralOperation((int)eSpiralOperation);
		rElement->setPreDrillOperation((int)ePreDrillOperation);
		rElement->setFeedRateFactor(dFeedRateFactor);
		rElement->setWallDetection(bWallDetection);
		rElement->setX_Position(dX_Position);
		rElement->setY_Position(dY_Position);
		rElement->setZ_Position(dZ_Position);
		rElement->setX_Direction(dX_Direction);
		rElement->setY_Direction(dY_Direction);
		rElement->setZ_Direction(dZ_Direction);
		rElement->setX_Reference(dX_Reference);
		rElement->setY_Reference(dY_Reference);
		rElement->setZ_Reference(dZ_Reference);
	}
}
