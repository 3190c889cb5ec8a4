The parties signed the contract.	Стороны подписали договор.
The court dismissed the claim.	Суд отклонил иск.
